/*
 * Works out how much of a sales-order line can ship now, reserves it against stock records and
 * files any shortfall as back-order. AllocateStockCL first sets the negative-stock flags through
 * setNegativeFlag. It then picks a path by item type and allocation method: batch walking in
 * SelectFromBatchesCL, or location walking in SelectFromLocationsCL, which writes detail rows
 * through CreateExtDetNoBatchCL. Every walk draws down the shared remaining quantity BL_QTY.
 * SHIP_QTY is then derived from what is left, and the stock master's back-order, available and
 * allocated totals are updated. All methods share record buffers, FOUND and quantity fields on the
 * class, so SAMASTER, SODETAIL, SYSCONT and the READ_ quantities must be loaded before these
 * methods are called.
 */
using System;
using System.Data;

namespace MidaLix
{
    /// <summary>
    /// Class:      ZALROTIX.cs
    /// Description: Main class for SO Class
    /// Created :   11/07/2011
    /// </summary>
    public partial class ZALROTIX
    {
        /// <summary>
        /// Create a backorder record in the database
        /// </summary>
        internal void CreateBoCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateBoCL - LogPoint: 50000");

            // A back-order row is kept only when the system control value is "Y" and the debtor's
            // TAKES_BO is anything but "N", including blank.
            if (SYSCONT.SO_BACK_ORDER == "Y" &&
                ARMASTER.TAKES_BO != "N")
            {
                // Clear empties the buffer so fields from an earlier record cannot leak into the
                // lookup; debtor, order number and line number then form the lookup key.
                SOBAKORD.Clear();
                SOBAKORD.DEBTOR = SODETAIL.DEBTOR;
                SOBAKORD.ORDER_NO = SODETAIL.ORDER_NO;
                SOBAKORD.LINE_NO = SODETAIL.LINE_NO;
                // Looks for an existing back-order row for this exact order line, using the key
                // fields just set.
                SOBAKORD.Find(ref FOUND, EQ, 2);

                // For a new row the branch, item and (multi-warehouse only) warehouse come from
                // the order line; an existing row is reread before it is changed.
                if (FOUND == false)
                {
                    SOBAKORD.BRANCH = SODETAIL.BRANCH;
                    SOBAKORD.ITEM = SODETAIL.ITEM;
                    if (MULTI_WAREHOUSE) SOBAKORD.WAREHOUSE = SODETAIL.WAREHOUSE;
                }
                else
                {
                    SOBAKORD.Reread();
                }

                // The quantity is overwritten, not added to, so running this twice for the same
                // line leaves one row holding the latest SODETAIL.BO_QTY.
                SOBAKORD.BO_QTY = SODETAIL.BO_QTY;
                SOBAKORD.Save();
                // FOUND is forced true after the save, whether or not the lookup had matched.
                FOUND = true;
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateBoCL - LogPoint: 59999");
        }
        /// <summary>
        /// Sets the NEGATIVE_OK flags
        /// </summary>
        internal void setNegativeFlag()
        {
            // An empty default means a missing warehouse row or a NULL column falls through to the
            // product-group check.
            String sReturnValue = "";

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 50000");

            // Three tiers decide: the warehouse setting wins when it is "N" (forbid) or "Y"
            // (allow); any other value defers to the product group, and then to the system-wide
            // setting.
            Object dbExtraValue = dataClass.ExecuteScalar("SELECT [ALLOW_NEG] FROM SAWHOUSE WHERE CODE = @Param", SAMASTER.WAREHOUSE.Trim());
            // Both null (no row) and DBNull (NULL column) count as no setting; a non-null value is
            // cast to string, so the column must hold text. The test runs after Trim, so "Y "
            // matches "Y".
            if ((dbExtraValue != null) && (dbExtraValue != System.DBNull.Value))
                sReturnValue = (string)dbExtraValue;

            if (sReturnValue.Trim().Equals("N"))
            {
                NEGATIVE_OK = false;
                NEGATIVE_STOCK = false;
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59000");
            }
            else if (sReturnValue.Trim().Equals("Y"))
            {
                NEGATIVE_OK = true;
                NEGATIVE_STOCK = true;
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59001");
            }
            else
            {
                String sReturnByProdGrp = "";

                // Second tier: the same N, Y or other logic, applied to the item's product group.
                dbExtraValue = dataClass.ExecuteScalar("SELECT [NEGATIVE] FROM SAPRDGRP WHERE CODE = @Param", SAMASTER.PROD_GROUP.Trim());
                if ((dbExtraValue != null) && (dbExtraValue != System.DBNull.Value))
                    sReturnByProdGrp = (string)dbExtraValue;

                if (sReturnByProdGrp.Trim().Equals("N"))
                {
                    NEGATIVE_OK = false;
                    NEGATIVE_STOCK = false;
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59002");
                }
                else if (sReturnByProdGrp.Trim().Equals("Y"))
                {
                    NEGATIVE_OK = true;
                    NEGATIVE_STOCK = true;
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59003");
                }
                else
                {
                    // Last tier: a system value of "Y" or "A" enables negative stock. In every
                    // branch both flags receive the same value; for example, a blank warehouse and
                    // group with SO_NEGATIVE "A" set both true.
                    NEGATIVE_OK = SYSCONT.SO_NEGATIVE == "Y" ||
                                        SYSCONT.SO_NEGATIVE == "A";
                    NEGATIVE_STOCK = SYSCONT.SO_NEGATIVE == "Y" ||
                                         SYSCONT.SO_NEGATIVE == "A";
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59004");
                }
            }
        }
        /// <summary>
        /// Create the Stock Allocation
        /// </summary>
        /// <named name="dtErrors">datafile that accepts the error returns</named>
        internal void AllocateStockCL(DataTable dtErrors)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateStockCL - LogPoint: 50000");

            // The flags must be set before allocation because SelectFromLocationsCL reads
            // NEGATIVE_STOCK to decide whether a shortfall may be put on the stock location.
            setNegativeFlag();

            // TYPE "N" items skip allocation entirely: no stock record is touched. For example,
            // ordered 10 and back-ordered 3 gives SHIP_QTY 7, or 0 for a forward order.
            if (SAMASTER.TYPE == "N")
            {
                SOHEADER.Reread();
                SHIP_QTY = READ_ORD_QTY -
                               READ_BO_QTY;
                if (FORWARD_ORDER == true)
                    SHIP_QTY = 0.00m;
            }
            else
            {
                // Validate Assemblies
                if (bAssembly &&
                    bBuild)
                {
                    // processAssembly(false) returns "OK" or an error text. A failure is logged
                    // and added to dtErrors, but allocation still goes on below.
                    String sError = processAssembly(false);
                    if (!sError.Equals("OK"))
                    {
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.AllocateStockCL: Assembly code (" + READ_ITEM + ") build error: " + sError);
                        AddError(ref dtErrors,"SOIMP600","Client data error", "Assembly code (" + READ_ITEM + ") build error: " + sError, "E");
                    }
                }// End Validate Assemblies

                SOHEADER.Reread();
                // The first matching case decides SHIP_QTY. Forward orders, disabled allocation
                // and assemblies that are neither built nor exploded ship nothing, and components
                // ship the full ordered quantity. Method "P" ships nothing. Method "M", other
                // non-"A" methods, TYPE "U" items and SO_COST "F" walk batches; everything else
                // walks locations.
                if (FORWARD_ORDER == true)
                {
                    SHIP_QTY = 0.00m;
                }
                else if (bAllocateStock == false)
                {
                    SHIP_QTY = 0.00m;
                }
                else if (bAssembly == true &&
                         bBuild == false &&
                         bExplode == false)
                {
                    SHIP_QTY = 0.00m;
                } 
                else if (bComponent == true)
                {
                    SHIP_QTY = READ_ORD_QTY;
                }
                else if (SAMASTER.ALLOC_METHOD == "P")
                {
                    // Method "P" also zeroes the running cost and sets MANUAL_ALLOC, so the line
                    // gets no allocation here.
                    SHIP_QTY = 0.00m;
                    BL_COST = 0.00m;
                    MANUAL_ALLOC = true;
                }
                else if (SAMASTER.ALLOC_METHOD == "M")
                {
                    // SAMASTER is reread before each walk, since the walks take code, warehouse,
                    // location, allocation method and available stock from it.
                    SAMASTER.Reread();
                    SelectFromBatchesCL();
                }
                else if ((SAMASTER.ALLOC_METHOD != "A" ||
                          SAMASTER.TYPE == "U") ||
                         SYSCONT.SO_COST == "F")
                {
                    SAMASTER.Reread();
                    SelectFromBatchesCL();
                }
                else
                {
                    SAMASTER.Reread();
                    SelectFromLocationsCL();
                }

                // A forward order adds the full ordered quantity to FORWARD_QTY with an
                // in-database increment and makes no other stock change.
                if (FORWARD_ORDER == true)
                {
                    dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [FORWARD_QTY] = [FORWARD_QTY] + @Param1 " + "WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3",
                           READ_ORD_QTY, SAMASTER.WAREHOUSE, SAMASTER.CODE);     
                }
                else if (SHIP_QTY == 0.00m)
                {
                    // When nothing ships, the whole ordered quantity goes to BACK_ORDER; a zero
                    // ordered quantity skips the update.
                    if (READ_ORD_QTY > 0.00m)
                    {
                        // Setting Length to 0 empties the shared StringBuilder so text from an
                        // earlier statement is not carried over.
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAMASTER SET ");
                        sSQLUpdate.Append("[BACK_ORDER] = [BACK_ORDER] + @Param1 " +
                                          "WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3");

                        dataClass.ExecuteNonQuery(sSQLUpdate.ToString(),
                                                  READ_ORD_QTY, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                    }
                }
                else if (bComponent == true)
                {
                    // A component moves its full ship quantity from available to allocated with
                    // in-database increments and adds no back-order.
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE SAMASTER SET ");
                    sSQLUpdate.Append("[AVAILABLE] = [AVAILABLE] - @Param1, [ALLOCATED] = [ALLOCATED] + @Param2 ");
                    sSQLUpdate.Append("WHERE [WAREHOUSE] = @Param3 AND [CODE] = @Param4" );

                    dataClass.ExecuteNonQuery(sSQLUpdate.ToString(),
                                              SHIP_QTY, SHIP_QTY, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                }
                else
                {
                    // Normal case: the shortfall goes to back-order only when positive, then the
                    // shipped amount moves from available to allocated on the buffered record. For
                    // example, ordered 10 and shipped 6 gives BACK_ORDER +4, AVAILABLE −6 and
                    // ALLOCATED +6.
                    if ((READ_ORD_QTY - SHIP_QTY) > 0.00m)
                        SAMASTER.BACK_ORDER = SAMASTER.BACK_ORDER + (
                                                READ_ORD_QTY - SHIP_QTY);
                    SAMASTER.AVAILABLE = SAMASTER.AVAILABLE - (
                                            SHIP_QTY);
                    SAMASTER.ALLOCATED = SAMASTER.ALLOCATED + (
                                            SHIP_QTY);
                    SAMASTER.Save();
                }
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateStockCL - LogPoint: 59999");

            }
        }
        /// <summary>
        /// Allocates stock based on the batches in a FIFO or user entered order
        /// </summary>
        internal void SelectFromBatchesCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromBatchesCL - LogPoint: 50000");

            // BL_COST starts at zero for each line walked here.
            BL_COST = 0.00m;
            Boolean bBegin;

            // When the whole order is back-ordered there is nothing to allocate, so SHIP_QTY is
            // zero and no batch is read.
            if ((READ_ORD_QTY - READ_BO_QTY) == 0.00m)
            {
                SHIP_QTY = 0.00m;
            }
            else
            {
                bBegin = false;
                // BL_QTY is the quantity still to allocate; the loops stop once it reaches zero,
                // and SHIP_QTY is derived from whatever remains.
                BL_QTY = READ_ORD_QTY -
                         READ_BO_QTY;
                // When true, location lookups carry the batch as part of the key, so only
                // locations holding the current batch are visited.
                LOCATIONS_FOR_BATCHES = (SAMASTER.ALLOC_METHOD != "A" ||
                                         SAMASTER.TYPE == "U");
                // The counters bound the work: BL_B_COUNT counts batches that had stock and
                // BL_L_COUNT counts locations used, against MAX_BATCHES and MAX_LOCATIONS.
                BL_SUB_LINE = 0;
                BL_B_COUNT = 0;
                BL_L_COUNT = 0;
                SABATCH.Clear();
                if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = SAMASTER.WAREHOUSE;
                SABATCH.STOCK_CODE = SAMASTER.CODE;
                // Start point: method "E" walks key 3 from the first batch, "M" looks up only the
                // batch entered on the line (READ_BATCH), and the rest walk key 2.
                if (SAMASTER.ALLOC_METHOD == "E")       // Expiry date ? Yes...
                    SABATCH.Find(ref FOUND, GE, 3);
                else if (SAMASTER.ALLOC_METHOD == "M")      // Yes...
                {
                    SABATCH.BATCH = READ_BATCH;
                    SABATCH.Find(ref FOUND, EQ, 1);
                }
                else SABATCH.Find(ref FOUND, GE, 2);   // No... 

                // A GE lookup can land on another item or warehouse, so a match counts only if the
                // stock code, and the warehouse in multi-warehouse mode, still equal the item's.
                // TrimEnd ignores trailing padding.
                if (FOUND == true)
                    FOUND = (SABATCH.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                if (FOUND == true && MULTI_WAREHOUSE)
                    FOUND = (SABATCH.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());

                while (FOUND == true && BL_QTY > 0.00m &&
                       BL_B_COUNT < MAX_BATCHES &&
                       BL_L_COUNT < MAX_LOCATIONS)
                {
                    // Batches with no available stock are passed over without counting toward
                    // MAX_BATCHES.
                    if (SABATCH.AVAILABLE > 0.00m)
                    {
                        BL_B_COUNT++;
                        // The batch holds more than the need, so the item's own stock location is
                        // tried first, then the batch's other locations until the need is met.
                        if (SABATCH.AVAILABLE > BL_QTY)
                        {
                            SABATCH.Reread();
                            bBegin = false;
                            SASTKLOC.Clear();
                            if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                            if (LOCATIONS_FOR_BATCHES == true)
                                SASTKLOC.BATCH = SABATCH.BATCH;
                            SASTKLOC.LOCATION = SAMASTER.LOCATION;
                            // Exact lookup of the stock location for this item, and for this batch
                            // when LOCATIONS_FOR_BATCHES is set.
                            SASTKLOC.Find(ref FOUND, EQ, 1);
                            if (FOUND == true &&
                                (SASTKLOC.QUANTITY -
                                 SASTKLOC.ALLOCATED) > 0.00m)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetCL();
                                bBegin = true;
                            }
                            // Need remains: scan from the first location in key order, skipping
                            // the stock location already used above.
                            if (BL_QTY > 0.00m)
                            {
                                SASTKLOC.Clear();
                                if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                                SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                                if (LOCATIONS_FOR_BATCHES == true)
                                    SASTKLOC.BATCH = SABATCH.BATCH;
                                SASTKLOC.Find(ref FOUND, GE, 1);
                                if (FOUND == true &&
                                    LOCATIONS_FOR_BATCHES == true)
                                    FOUND = (SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd());
                                if (FOUND == true)
                                    FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                                if (FOUND == true && MULTI_WAREHOUSE)
                                    FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                                while (FOUND == true && BL_QTY > 0.00m &&
                                       BL_L_COUNT < MAX_LOCATIONS)
                                {
                                    if (SASTKLOC.LOCATION !=
                                        SAMASTER.LOCATION &&
                                        (SASTKLOC.QUANTITY -
                                         SASTKLOC.ALLOCATED) > 0.00m)
                                    {
                                        SASTKLOC.Reread();
                                        BL_L_COUNT++;
                                        CreateExtDetCL();
                                        bBegin = true;
                                        // Leaves the location loop as soon as the need is met,
                                        // without reading a further location.
                                        if (!(BL_QTY > 0.00m)) break;
                                    }
                                    // Moves to the next location in key order; the same batch,
                                    // stock-code and warehouse checks end the loop once the key
                                    // range is left.
                                    SASTKLOC.Find(ref FOUND, GT, 1);
                                    if (FOUND == true &&
                                        LOCATIONS_FOR_BATCHES == true)
                                        FOUND = (SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd());
                                    if (FOUND == true)
                                        FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                                    if (FOUND == true && MULTI_WAREHOUSE)
                                        FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                                }
                            }
                            // The batch record is saved only when at least one detail row was
                            // written from it.
                            if (bBegin == true) SABATCH.Save();
                        }
                        else
                        {
                            // The batch holds no more than the need, so every location of the
                            // batch with free stock is taken in key order, stock location
                            // included. This loop is bounded by the batch's available stock rather
                            // than by BL_QTY.
                            SABATCH.Reread();
                            bBegin = false;
                            SASTKLOC.Clear();
                            if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                            if (LOCATIONS_FOR_BATCHES == true)
                                SASTKLOC.BATCH = SABATCH.BATCH;
                            SASTKLOC.Find(ref FOUND, GE, 1);
                            if (FOUND == true &&
                                LOCATIONS_FOR_BATCHES == true)
                                FOUND = (SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd());
                            if (FOUND == true)
                                FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                            if (FOUND == true && MULTI_WAREHOUSE)
                                FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                            while (FOUND == true &&
                                   SABATCH.AVAILABLE > 0.00m &&
                                   BL_L_COUNT < MAX_LOCATIONS)
                            {
                                if ((SASTKLOC.QUANTITY -
                                     SASTKLOC.ALLOCATED) > 0.00m)
                                {
                                    SASTKLOC.Reread();
                                    BL_L_COUNT++;
                                    CreateExtDetCL();
                                    bBegin = true;
                                }
                                SASTKLOC.Find(ref FOUND, GT, 1);
                                if (FOUND == true &&
                                    LOCATIONS_FOR_BATCHES == true)
                                    FOUND = (SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd());
                                if (FOUND == true)
                                    FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                                if (FOUND == true && MULTI_WAREHOUSE)
                                    FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                            }
                            if (bBegin == true) SABATCH.Save();
                        }
                        // Stops scanning batches once the need is fully allocated.
                        if (!(BL_QTY > 0.00m)) break;
                    }
                    // Advances to the next batch in the same key order. Method "M" has only the
                    // one chosen batch, so it leaves the loop instead.
                    if (SAMASTER.ALLOC_METHOD == "E")     // ...by expirydate?
                        SABATCH.Find(ref FOUND, GT, 3);
                    else
                    {
                        if (SAMASTER.ALLOC_METHOD == "M") break;
                        SABATCH.Find(ref FOUND, GT, 2);
                    }

                    // FOUND is shared with the location lookups, so it is recomputed here from the
                    // batch lookup before the outer loop tests it.
                    if (FOUND == true)
                        FOUND = (SABATCH.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                    if (FOUND == true && MULTI_WAREHOUSE)
                        FOUND = (SABATCH.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                }

                // The ship quantity is the need minus what could not be allocated. For example,
                // ordered 10, back-ordered 0 and 3 left unallocated gives SHIP_QTY 7.
                SHIP_QTY = READ_ORD_QTY -
                           READ_BO_QTY -
                           BL_QTY;

                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromBatchesCL - LogPoint: 59999");
            }
        }
        /// <summary>
        /// Allocates stock based on the locations in a FIFO or user entered order
        /// </summary>
        internal void SelectFromLocationsCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromLocationsCL - LogPoint: 50000");

            // A zero ordered quantity ships nothing and reads no location.
            if (READ_ORD_QTY == 0.00m)
            {
                SHIP_QTY = 0.00m;
            }
            else
            {
                String sDefaultLocation = string.Empty;
                Decimal dbDefaultLocnQty;

                dbDefaultLocnQty = 0.00m;
                Boolean dfltLocnExists = false;
                Boolean bStockLocnFound = false;
                BL_QTY = READ_ORD_QTY -
                         READ_BO_QTY;
                // DOING_NEGATIVE stays false unless a remainder is later pushed onto the default
                // or stock location.
                DOING_NEGATIVE = false;
                BL_SUB_LINE = 0;
                BL_L_COUNT = 0;

                // When total available exceeds the need, a default location is handled last. This
                // is the stock location, or else the first location for the item. Its free
                // quantity is set aside from BL_QTY while the other locations are drawn first,
                // then added back before it is used.
                if (SAMASTER.AVAILABLE > BL_QTY)
                {
                    bStockLocnFound = false;
                    sDefaultLocation = "";
                    dbDefaultLocnQty = 0.00m;
                    SASTKLOCDef.Clear();
                    if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                    // Exact lookup of the item's stock location.
                    SASTKLOCDef.Find(ref FOUND, EQ, 1);
                    dfltLocnExists = FOUND;
                    // With no row for the stock location, the first location for the item in key
                    // order takes the default role.
                    if (!dfltLocnExists)
                    {
                        SASTKLOCDef.Clear();
                        if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                        SASTKLOCDef.Find(ref FOUND, GE, 1);
                        if (FOUND == true)
                            FOUND = (SASTKLOCDef.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                        if (FOUND == true && MULTI_WAREHOUSE)
                            FOUND = (SASTKLOCDef.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                        dfltLocnExists = FOUND;
                    }
                    if (dfltLocnExists)
                    {
                        sDefaultLocation = SASTKLOCDef.LOCATION;
                        if ((SASTKLOCDef.QUANTITY -
                             SASTKLOCDef.ALLOCATED) > 0.00m)
                        {
                            SASTKLOCDef.Reread();
                            // Math.Min caps the set-aside at the need. For example, free 4 and
                            // need 10 gives a set-aside of 4 and BL_QTY 6.
                            dbDefaultLocnQty = Math.Min(SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED, BL_QTY);
                            BL_QTY = BL_QTY - dbDefaultLocnQty;
                        }
                    }
                    SASTKLOC.Clear();
                    if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOC.Find(ref FOUND, GE, 1);
                    if (FOUND == true)
                        FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                    if (FOUND == true && MULTI_WAREHOUSE)
                        FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                    // The other locations are walked in key order until the reduced need is met or
                    // the location cap is reached.
                    while (FOUND == true && BL_QTY > 0.00m &&
                           BL_L_COUNT < MAX_LOCATIONS)
                    {
                        if ((SASTKLOC.QUANTITY -
                             SASTKLOC.ALLOCATED) > 0.00m)
                        {
                            // With no default, every location with free stock is used and reaching
                            // the stock location is recorded. With a default, that location is
                            // skipped here because it is handled after the loop.
                            if (dfltLocnExists == false)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetNoBatchCL();
                                if (SASTKLOC.LOCATION == SAMASTER.LOCATION) bStockLocnFound = true;
                            }
                            else if (SASTKLOC.LOCATION != sDefaultLocation)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetNoBatchCL();
                                if (SASTKLOC.LOCATION == SAMASTER.LOCATION) bStockLocnFound = true;
                            }
                        }
                        SASTKLOC.Find(ref FOUND, GT, 1);
                        if (FOUND == true)
                            FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                        if (FOUND == true && MULTI_WAREHOUSE)
                            FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                    }
                    // Default location with free stock: the set-aside is added back, so it is
                    // passed on together with any shortfall. For example, need 10, set-aside 4 and
                    // 5 from others gives 6, then 1, then 5. When negative stock is allowed,
                    // DOING_NEGATIVE marks that the amount may exceed its free stock.
                    if (dfltLocnExists)
                    {
                        if ((SASTKLOCDef.QUANTITY -
                             SASTKLOCDef.ALLOCATED) > 0.00m)
                        {
                            BL_QTY += dbDefaultLocnQty;
                            if (BL_L_COUNT < MAX_LOCATIONS)
                            {
                                BL_L_COUNT++;
                                if (NEGATIVE_STOCK)
                                    DOING_NEGATIVE = true;
                                CreateExtDetNoBatchDefltLocnCL();
                            }
                        }
                        else if (BL_QTY > 0.00m && NEGATIVE_STOCK && BL_L_COUNT < MAX_LOCATIONS)
                        {
                            SASTKLOCDef.Reread();
                            BL_L_COUNT++;
                            DOING_NEGATIVE = true;
                            CreateExtDetNoBatchDefltLocnCL();
                        }
                    }
                    else if (BL_QTY > 0.00m && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        if (bStockLocnFound == false)
                        {
                            SASTKLOCDef.Clear();
                            if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                            SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                            SASTKLOCDef.Find(ref FOUND, EQ, 1);
                            if (NEGATIVE_STOCK)
                            {
                                if (FOUND == true) SASTKLOCDef.Reread();
                                BL_L_COUNT++;
                                DOING_NEGATIVE = true;
                                CreateExtDetNoBatchDefltLocnCL();
                            }
                            else
                            {
                                // Without negative stock, the stock location is used only if it
                                // exists and has free stock.
                                if (FOUND == true &&
                                    (SASTKLOCDef.QUANTITY -
                                     SASTKLOCDef.ALLOCATED) > 0.00m)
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
                    // Available stock does not exceed the need: every non-stock location with free
                    // stock is used first, in key order.
                    SASTKLOC.Clear();
                    if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOC.Find(ref FOUND, GE, 1);
                    if (FOUND == true)
                        FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                    if (FOUND == true && MULTI_WAREHOUSE)
                        FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                    while (FOUND == true && BL_QTY > 0.00m &&
                           BL_L_COUNT < MAX_LOCATIONS)
                    {
                        if (SASTKLOC.LOCATION !=
                            SAMASTER.LOCATION &&
                            (SASTKLOC.QUANTITY -
                             SASTKLOC.ALLOCATED) > 0.00m)
                        {
                            SASTKLOC.Reread();
                            BL_L_COUNT++;
                            CreateExtDetNoBatchCL();
                        }
                        SASTKLOC.Find(ref FOUND, GT, 1);
                        if (FOUND == true)
                            FOUND = (SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd());
                        if (FOUND == true && MULTI_WAREHOUSE)
                            FOUND = (SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd());
                    }
                    SASTKLOCDef.Clear();
                    if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                    SASTKLOCDef.Find(ref FOUND, EQ, 1);
                    // This path is reached when available stock does not exceed the need, so with
                    // negative stock allowed any remainder lands on the stock location, within the
                    // location cap.
                    if (NEGATIVE_STOCK)
                    {
                        if (BL_QTY > 0.00m && BL_L_COUNT < MAX_LOCATIONS)
                        {
                            if (FOUND == true) SASTKLOCDef.Reread();
                            BL_L_COUNT++;
                            DOING_NEGATIVE = true;
                            CreateExtDetNoBatchDefltLocnCL();
                        }
                    }
                    else
                    {
                        // Without negative stock the stock location is used only when it exists
                        // and has free stock; any remainder stays in BL_QTY and so lowers
                        // SHIP_QTY.
                        if (FOUND == true &&
                            (SASTKLOCDef.QUANTITY -
                             SASTKLOCDef.ALLOCATED) > 0.00m)
                        {
                            SASTKLOCDef.Reread();
                            BL_L_COUNT++;
                            CreateExtDetNoBatchDefltLocnCL();
                        }
                    }
                }
                // Same derivation as the batch path. For example, ordered 8, back-ordered 2 and 1
                // left unallocated gives SHIP_QTY 5.
                SHIP_QTY = READ_ORD_QTY -
                           READ_BO_QTY -
                           BL_QTY;

                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromLocationsCL - LogPoint: 59999");

            }
        }
        /// <summary>
        /// Create the transaction detail
        /// </summary>
        internal void CreateExtDetNoBatchCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchCL - LogPoint: 50000");

            // The location master supplies the pick order for the detail row; the result of its
            // lookup is not checked.
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOC.LOCATION;
            SALOCMAS.Find(ref FOUND, EQ, 1);

            SAEXTDET.Clear();
            SAEXTDET.Reread();
            SAEXTDET.TYPE = "D";                        // Sales Order Detail
            SAEXTDET.TRAN_TYPE = "O";                   // Issue
            SAEXTDET.IN_OUT = "O";                      // Out
            SAEXTDET.DATE = DateTime.Now.Date;
            SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
            SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
            // BL_SUB_LINE numbers this line's detail rows 0, 1, 2 and so on; the location walk
            // resets it to zero before it starts.
            SAEXTDET.SUB_LINE = BL_SUB_LINE;
            BL_SUB_LINE++;
            if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.LOCATION = SASTKLOC.LOCATION;
            // The quantity is the lesser of the location's free stock and the remaining need, so
            // free 3 and need 5 gives 3. With DOING_NEGATIVE set, the whole remaining need is
            // taken whatever the free stock.
            SAEXTDET.QUANTITY = Math.Min(SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED, BL_QTY);
            if (DOING_NEGATIVE == true)
                SAEXTDET.QUANTITY = BL_QTY;
            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
            SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;

            // Cost is the unit cost per costing unit times the quantity: standard cost when
            // SO_COST is "S", average cost otherwise. For example, cost 20, costing unit 10 and
            // quantity 3 gives 6. A zero unit cost leaves COST as it was.
            if (SYSCONT.SO_COST == "S")
            {
                if (!SAMASTER.STANDARD_COST.Equals(0.00m))
                    SAEXTDET.COST = ((SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT) * (SAEXTDET.QUANTITY));
            }
            else
            {
                if (!SAMASTER.AVERAGE_COST.Equals(0.00m))
                    SAEXTDET.COST = ((SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT) * (SAEXTDET.QUANTITY));

            }
            // If Assembly do not need to include the cost of the assembly:
            if (bAssembly &&
                bBuild)
                SAEXTDET.COST = dcAssemblyCost;

            SAEXTDET.EDIT_STATUS = 11.00m;
            SAEXTDET.OPERATOR = "WEBIMPORT";
            SAEXTDET.Save();

            // The location's allocated total grows by the row's quantity, so later scans see less
            // free stock. Under DOING_NEGATIVE this can take ALLOCATED above QUANTITY.
            SASTKLOC.ALLOCATED = SASTKLOC.ALLOCATED + (
                                     SAEXTDET.QUANTITY);
            SASTKLOC.Save();

            // Lowering BL_QTY is what lets the caller's loops stop, and it is what SHIP_QTY is
            // later derived from.
            BL_QTY = BL_QTY - SAEXTDET.QUANTITY;

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchCL - LogPoint: 59999");
        }
    }//End class
}//End Namespace
