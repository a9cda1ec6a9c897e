/*
 * Splits an invoice detail line's quantity across stock batches and bin locations, writing one
 * SAEXTDET row per source and lowering the stock held there. It also prepares cost-change audit
 * records, raises and applies a receipt, and signs a user on. SelectFromBatchesCL and
 * SelectFromLocationsCL set BL_QTY to the line quantity and reset BL_SUB_LINE and the counters.
 * They then walk the records and call the CreateExtDet methods, each of which takes what it can,
 * saves its row and subtracts the amount from BL_QTY. All of them share FOUND and the record
 * buffers, so every Find replaces the current record that the next step reads.
 */
using System;
using System.Linq;

using Brarara;

namespace MidaLix
{
    /// <summary>
    /// Create, edit or view an Invoice or Sales Order.
    /// </summary>
    public partial class Invoice
    {
        #region Private methods and functions
        /// <summary>
        /// used in CreateConsignment. The external detail is created based on batches that are available.
        /// </summary>
        /// 
        internal void SelectFromBatchesCL()
        {
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.SelectFromBatchesCL - LogPoint: 50000");
            
            // BL_COST is zeroed before the early return, so a line that needs no allocation still
            // reports a cost of zero. CreateExtDetCL adds each row's cost to it.
            BL_COST = 0;

            //Note: If bo_qty is 0 the store has been created from a quote ready to be completed in full
            if (ARDETAIL.QUANTITY - ARDETAIL.BO_QTY==0) return;

            // Set whenever a row was made for the current batch. CreateExtDetCL changes the batch
            // only in memory, so this flag decides whether the batch record is saved, once per
            // batch.
            bool bCommitRequired = false;

            // Copy the quantity to another variable and then decrement it as we are creating lines
            // When the quantity has reached zero we are finished
            // Also stop when we have reached the max locations
            BL_QTY = ARDETAIL.QUANTITY;

            // Only look for locations where the batch number is specified or reallocation is being done
            LOCATIONS_FOR_BATCHES = (SAMASTER.ALLOC_METHOD != "A") || (SAMASTER.TYPE == "U");

            // Reset the sub line number
            BL_SUB_LINE = 0;

            // Reset batch and location counters
            BL_B_COUNT = 0;
            BL_L_COUNT = 0;

            // use sabatch to find the oldest batches
            SABATCH.Clear();

            if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = SAMASTER.WAREHOUSE;
            SABATCH.STOCK_CODE = SAMASTER.CODE;
            // The allocation method picks the index. "E" walks key 3 from the product's first
            // entry, "M" looks up exactly the batch named on the line through key 1, and any other
            // method walks key 2.
            if(SAMASTER.ALLOC_METHOD == "E")
                SABATCH.Find(ref FOUND, GE, 3);
            else if(SAMASTER.ALLOC_METHOD == "M")
            {
                SABATCH.BATCH = LINE_BATCH;
                SABATCH.Find(ref FOUND, EQ, 1);
            }
            else
                SABATCH.Find(ref FOUND, GE, 2);

            // A GE search lands on the next record in key order even when it belongs to another
            // product or warehouse, so the stock code and warehouse are compared again. TrimEnd
            // removes trailing spaces so that padded and unpadded codes compare equal.
            if (FOUND)
                FOUND = (SABATCH.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

            if (FOUND && MULTI_WAREHOUSE)
                FOUND = (SABATCH.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));

            // Stops when the line is filled, the batches run out, or either cap is hit. BL_L_COUNT
            // is not reset per batch, so the location cap counts rows across all batches.
            while (FOUND && BL_QTY > 0 && BL_B_COUNT < MAX_BATCHES && BL_L_COUNT < MAX_LOCATIONS)
            {
                // Make sure that there is something left in the batch
                if (SABATCH.AVAILABLE > 0)
                { 
                    // Count the number of batches that we are using
                    BL_B_COUNT++;
                    //if a batch satisfies the whole order part on a single location
                    if (SABATCH.AVAILABLE > BL_QTY)
                    {    
                        // This batch alone can cover what is left, so its default location is
                        // tried first and the other bins are used only for the remainder. Example:
                        // BL_QTY 4, batch available 10, default bin free 3. A row of 3 is made
                        // there, BL_QTY drops to 1, and the scan below looks for 1 more.
                        SABATCH.Reread();
                        bCommitRequired = false;
                        // Read the BIN in the batch 
                        SASTKLOC.Clear();
                        if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                        if (LOCATIONS_FOR_BATCHES) SASTKLOC.BATCH = SABATCH.BATCH;
                        SASTKLOC.LOCATION = SAMASTER.LOCATION;
                        // Exact match on key 1. The batch is part of the key only when
                        // LOCATIONS_FOR_BATCHES is true; otherwise the bin is looked up by product
                        // and location alone.
                        SASTKLOC.Find(ref FOUND, EQ, 1);

                        // Check that there is space in the BIN
                        if (FOUND && (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0.0M))
                        {
                            // CreateExtDetCL reads SASTKLOC, SABATCH and BL_QTY as they stand, so
                            // the bin must be the current record when it is called.
                            SASTKLOC.Reread();
                            BL_L_COUNT++;
                            CreateExtDetCL();
                            bCommitRequired = true;
                        }

                        // Don't need to find more locations if we have already found it all
                        if (BL_QTY > 0)
                        {
                            // The scan restarts from the first bin of the product, and of the
                            // batch when batches key the bins. The default bin is skipped inside
                            // the loop because it was handled above.
                            SASTKLOC.Clear();
                            if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                            if (LOCATIONS_FOR_BATCHES) SASTKLOC.BATCH = SABATCH.BATCH;
                            SASTKLOC.Find(ref FOUND, GE, 1);

                            if (FOUND && LOCATIONS_FOR_BATCHES)
                                FOUND = (SASTKLOC.BATCH.TrimEnd(null) == SABATCH.BATCH.TrimEnd(null));

                            if (FOUND)
                                FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                            if (FOUND && MULTI_WAREHOUSE)
                                FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));

                            while (FOUND && BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                            {
                                // is this the default location, have we already updated it?
                                if (SASTKLOC.LOCATION != SAMASTER.LOCATION && SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0.0M)
                                {
                                    SASTKLOC.Reread();
                                    BL_L_COUNT++;
                                    CreateExtDetCL();
                                    bCommitRequired = true;

                                    // Leaves as soon as the line is filled, before another bin is
                                    // read.
                                    if (!(BL_QTY > 0)) break;
                                }
                                // Next location
                                SASTKLOC.Find(ref FOUND, GT, 1);

                                // The same bounds check as the first read: batch, stock code and
                                // warehouse must still match, or the scan has run into bins of
                                // another group.
                                if (FOUND && LOCATIONS_FOR_BATCHES)
                                    FOUND = (SASTKLOC.BATCH.TrimEnd(null) == SABATCH.BATCH.TrimEnd(null));

                                if (FOUND)
                                    FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                                if (FOUND && MULTI_WAREHOUSE)
                                    FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));
                            }
                        }
                       // if are allocated some more update the batch
                        if (bCommitRequired) SABATCH.Save();
                    }
                    else
                    {
                        // use up all the batch
                        SABATCH.Reread();
                        // Here the batch holds no more than is still needed, so every bin of the
                        // batch, the default one included, is drained in key order.
                        bCommitRequired = false;

                        // Read the BIN in the batch 
                        SASTKLOC.Clear();
                        if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                        if (LOCATIONS_FOR_BATCHES) SASTKLOC.BATCH = SABATCH.BATCH;
                        SASTKLOC.Find(ref FOUND, GE, 1);

                        if (FOUND && LOCATIONS_FOR_BATCHES)
                                FOUND = (SASTKLOC.BATCH.TrimEnd(null) == SABATCH.BATCH.TrimEnd(null));

                        if (FOUND)
                                FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                        if (FOUND && MULTI_WAREHOUSE)
                                FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));

                        // Ends on the batch's AVAILABLE, which CreateExtDetCL lowers in memory.
                        // BL_QTY need not be tested, because each row takes the same amount from
                        // both values and BL_QTY started at least as large. Example: available 5,
                        // BL_QTY 8. Bin A free 3 gives a row of 3 (2 and 5 left), bin B free 10
                        // gives a row of 2 (0 and 3 left), and the loop ends.
                        while (FOUND && SABATCH.AVAILABLE > 0.0M && BL_L_COUNT < MAX_LOCATIONS)
                        {
                            // Make sure that there is something left in the bin
                            if (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0.0M)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetCL();
                                bCommitRequired = true;
                            }
                            // Next location
                            SASTKLOC.Find(ref FOUND, GT, 1);

                                if (FOUND && LOCATIONS_FOR_BATCHES)
                                    FOUND = (SASTKLOC.BATCH.TrimEnd(null) == SABATCH.BATCH.TrimEnd(null));

                                if (FOUND)
                                    FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                                if (FOUND && MULTI_WAREHOUSE)
                                    FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));
                        }
                        // Writes the ALLOCATED, AVAILABLE and LAST_DATE values set by
                        // CreateExtDetCL. It is skipped when no bin had free stock, which leaves
                        // the batch untouched.
                        if (bCommitRequired) SABATCH.Save();
                    }



                    // Are we finished
                    if (!(BL_QTY > 0)) break;
                }

                // The next batch is read in the same key used at the start. For "M" the loop ends
                // here, since only the batch named on the line was looked up.
                if (SAMASTER.ALLOC_METHOD == "E")
                    SABATCH.Find(ref FOUND, GT, 3);
                else if(SAMASTER.ALLOC_METHOD == "M")
                    break;
                else
                    // Next batch
                    SABATCH.Find(ref FOUND, GT, 2);

                if (FOUND)
                    FOUND = (SABATCH.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                if (FOUND && MULTI_WAREHOUSE)
                    FOUND = (SABATCH.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));
            }
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.SelectFromBatchesCL - LogPoint: 59999");
        }

        /// <summary>
        /// Used in CreateConsignment. The ext detail is created based on locations. This is used when the product doesn't
        /// have batch numbers.
        /// </summary>
        internal void SelectFromLocationsCL()
        {
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.SelectFromLocationsCL - LogPoint: 50000");
            
            // A zero quantity needs no rows. Unlike the batch version, BO_QTY is not consulted
            // here.
            if (ARDETAIL.QUANTITY == 0) return;

            // defLocn and defLocnQty hold the bin chosen as the default and the amount set aside
            // for it while the other bins are scanned. bFoundDefLocnHere records whether the scan
            // itself used the product's own default location.
            string defLocn = string.Empty;
            decimal defLocnQty = 0.0M;
            bool bDoDefLocn = false;
            bool bFoundDefLocnHere = false;

            // Copy the quantity to the back order variable and then decrement it as we are creating lines
            // When the back order quantity has reached zero we are finished
            // Also stop when we have reached the max locations
            BL_QTY = ARDETAIL.QUANTITY;
            // DOING_NEGATIVE makes the CreateExtDet methods take all of BL_QTY whatever the free
            // stock. It starts false and is set only just before a default-location row.
            DOING_NEGATIVE = false;

            // Reset the sub line number
            BL_SUB_LINE = 0;

            // Reset location counters
            BL_L_COUNT = 0;

            // Initially find the default location for the product and create an extdet for that
            if (SAMASTER.AVAILABLE > BL_QTY)
            {
                // The product holds more than the line needs in total, so the default bin's share
                // is set aside first and taken last.
                bFoundDefLocnHere = false;
                defLocn = "";
                defLocnQty = 0.0m;

                SASTKLOCDef.Clear();
                if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                SASTKLOCDef.Find(ref FOUND, EQ, 1);
                bDoDefLocn = FOUND;

                // The default location defined for the product is not in the bin file
                // Best fallback is to find the first location for the product
                if (!bDoDefLocn)
                {
                    SASTKLOCDef.Clear();
                    if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOCDef.Find(ref FOUND, GE, 1);

                    if (FOUND)
                        FOUND = (SASTKLOCDef.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                    if (FOUND && MULTI_WAREHOUSE)
                        FOUND = (SASTKLOCDef.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));

                    // When neither lookup finds a bin, bDoDefLocn stays false and no quantity is
                    // set aside.
                    bDoDefLocn = FOUND;
                }
                if (bDoDefLocn)
                {
                    defLocn = SASTKLOCDef.LOCATION;
                    if (SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0.0M)
                    {
                        SASTKLOCDef.Reread();

                        // Reserves the default bin's share, capped at the line quantity. Example:
                        // BL_QTY 10, free 4 gives a defLocnQty of 4, and BL_QTY becomes 6, so the
                        // scan below takes only 6 from other bins.
                        defLocnQty = Math.Min(SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED, BL_QTY);
                        BL_QTY -= defLocnQty;
                    }
                }

                // Locations of the product
                SASTKLOC.Clear();
                if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                SASTKLOC.Find(ref FOUND, GE, 1);

                if (FOUND)
                    FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                if (FOUND && MULTI_WAREHOUSE)
                    FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));

                while (FOUND && BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                {
                    // Have to test whether this is the default location
                    if (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0.0M)
                    {
                        // With no reserved bin, every bin with free stock is used. Meeting the
                        // product's default location is noted so that it is not added again below.
                        if (!bDoDefLocn)
                        {
                            SASTKLOC.Reread();
                            BL_L_COUNT++;
                            CreateExtDetNoBatchCL();
                            if (SASTKLOC.LOCATION == SAMASTER.LOCATION) bFoundDefLocnHere = true;
                        }
                        else
                        {
                            // The reserved bin is skipped here; it gets its row after the scan.
                            if (SASTKLOC.LOCATION != defLocn)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetNoBatchCL();
                                if (SASTKLOC.LOCATION == SAMASTER.LOCATION) bFoundDefLocnHere = true;
                            }
                        }
                    }
                    SASTKLOC.Find(ref FOUND, GT, 1);

                    if (FOUND)
                        FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                    if (FOUND && MULTI_WAREHOUSE)
                        FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));
                }

                if (bDoDefLocn)
                {
                    if (SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0.0M)
                    {
                        // The reserved share is handed back, so the default row covers it plus
                        // whatever the other bins could not. Continuing the example: bins giving 5
                        // and 1 leave BL_QTY at 0, which becomes 4 here, and the default row is 4.
                        // With NEGATIVE_STOCK the row takes all of BL_QTY, so if the others gave
                        // only 2, the default row is 8 though only 4 is free. If the cap is
                        // reached, the share is added back but no row is made.
                        BL_QTY += defLocnQty;
                        if (BL_L_COUNT < MAX_LOCATIONS)
                        {
                            BL_L_COUNT++;
                            if (NEGATIVE_STOCK) DOING_NEGATIVE = true;
                            CreateExtDetNoBatchDefltLocnCL();
                        }
                    }
                    else if (BL_QTY > 0.0M && NEGATIVE_STOCK && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        // The reserved bin had no free stock, so it is used only when negative
                        // stock is allowed, and then for the whole remainder.
                        SASTKLOCDef.Reread();
                        BL_L_COUNT++;
                        DOING_NEGATIVE = true;
                        CreateExtDetNoBatchDefltLocnCL();
                    }
                }
                // Even if the product has stock the defined default location has to be used if it has no stock in it.
                // This means that the warehouse manager cannot always rely on the automatic stock file update to
                // keep stock records up to date.
                else
                {
                    if (BL_QTY > 0.0M && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        // Runs only when the scan did not already use the product's default
                        // location. The lookup is repeated because the last Find on SASTKLOCDef
                        // did not succeed.
                        if (!bFoundDefLocnHere)
                        {
                            SASTKLOCDef.Clear();
                            if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                            SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                            SASTKLOCDef.Find(ref FOUND, EQ, 1);

                            if (NEGATIVE_STOCK)
                            {
                                // With negative stock a row is made even when no bin record was
                                // found. Reread is called only on a record that was found.
                                if (FOUND) SASTKLOCDef.Reread();
                                BL_L_COUNT++;
                                DOING_NEGATIVE = true;
                                CreateExtDetNoBatchDefltLocnCL();
                            }
                            else
                            { 
                                if (FOUND && SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0.0M)
                                {
                                    SASTKLOCDef.Reread();
                                    BL_L_COUNT++;
                                    CreateExtDetNoBatchDefltLocnCL();
                                }
                            }
                        }
                    }
                }
            }
            // Not more stock available than needed
            // so use every other location with stock, then the default location
            else
            {
                // Locations of the product
                SASTKLOC.Clear();
                if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                SASTKLOC.Find(ref FOUND, GE, 1);

                if (FOUND)
                    FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                if (FOUND && MULTI_WAREHOUSE)
                    FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));

                while (FOUND && BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                {
                    // Have to test whether this is the default location
                    if (SASTKLOC.LOCATION != SAMASTER.LOCATION && SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0.0M)
                    {
                        SASTKLOC.Reread();
                        BL_L_COUNT++;
                        CreateExtDetNoBatchCL();

                    }
                    SASTKLOC.Find(ref FOUND, GT, 1);

                    if (FOUND)
                        FOUND = (SASTKLOC.STOCK_CODE.TrimEnd(null) == SAMASTER.CODE.TrimEnd(null));

                    if (FOUND && MULTI_WAREHOUSE)
                        FOUND = (SASTKLOC.WAREHOUSE.TrimEnd(null) == SAMASTER.WAREHOUSE.TrimEnd(null));
                }

                // The default bin is looked up after the scan so that it receives only what the
                // other bins left.
                SASTKLOCDef.Clear();
                if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                SASTKLOCDef.Find(ref FOUND, EQ, 1);
                if (NEGATIVE_STOCK)
                {
                    // Skipped when the line is already filled or the location cap is reached.
                    if (BL_QTY > 0.0M && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        if (FOUND) SASTKLOCDef.Reread();
                        BL_L_COUNT++;
                        DOING_NEGATIVE = true;
                        CreateExtDetNoBatchDefltLocnCL();
                    }
                }
                else
                {
                    // Without negative stock the default bin gets a row whenever it has free
                    // stock. The row is limited to what remains by the Min in
                    // CreateExtDetNoBatchDefltLocnCL.
                    if (FOUND && SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0.0M)
                    {
                        SASTKLOCDef.Reread();
                        BL_L_COUNT++;
                        CreateExtDetNoBatchDefltLocnCL();
                    }
                }
            }
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.SelectFromLocationsCL - LogPoint: 59999");
        }

        /// <summary>
        /// Used in CreateConsignment.
        /// </summary>
        internal void CreateExtDetNoBatchCL()
        {
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.CreateExtdetNoBatchCL - LogPoint: 50000");
            
            // The location master supplies PICK_ORDER for the row's PICK_SEQ. The Find result is
            // not checked here.
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOC.LOCATION;
            SALOCMAS.Find(ref FOUND, EQ, 1);

            SAEXTDET.Clear();
            SAEXTDET.Reread();

            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.IN_OUT = "O";
            SAEXTDET.DATE = System.DateTime.Now.Date;
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
       
            // Sub lines number the rows of one detail line from 0, since the Select methods reset
            // BL_SUB_LINE before the first call.
            SAEXTDET.SUB_LINE = BL_SUB_LINE;
            BL_SUB_LINE++;

            if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.LOCATION = SASTKLOC.LOCATION;
            // Takes the bin's free stock or the remainder, whichever is smaller; DOING_NEGATIVE
            // replaces that with the whole remainder. When called from SelectFromLocationsCL,
            // DOING_NEGATIVE is still false here, because it is set only after the bin scans.
            SAEXTDET.QUANTITY = Math.Min(SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED, BL_QTY);
            if (DOING_NEGATIVE) SAEXTDET.QUANTITY = BL_QTY;
            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
            SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
            // Cost uses standard cost when SO_COST is "S" and average cost otherwise, per
            // COSTING_UNIT. Example: standard cost 12.00, costing unit 100, quantity 50 gives
            // 12.00 / 100 * 50 = 6.00. A zero cost leaves COST unassigned, and a COSTING_UNIT of
            // zero throws DivideByZeroException.
            if (SYSCONT.SO_COST == "S")
            {
                if (SAMASTER.STANDARD_COST != 0.0M)
                {
                    SAEXTDET.COST = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
                }
            }
            else
            {
                if (SAMASTER.AVERAGE_COST != 0.0M)
                {
                    SAEXTDET.COST = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
                }
            }
            SAEXTDET.EDIT_STATUS = 11.00M;
            SAEXTDET.OPERATOR = "WEBIMPORT";

            SAEXTDET.Save();

            // Only QUANTITY is lowered, so the bin's free stock (QUANTITY - ALLOCATED) falls by
            // the row's amount. A negative-stock row can push QUANTITY below ALLOCATED.
            SASTKLOC.QUANTITY = SASTKLOC.QUANTITY - SAEXTDET.QUANTITY;
            SASTKLOC.Save();

            // The callers' loops end when BL_QTY reaches zero.
            BL_QTY -= SAEXTDET.QUANTITY;
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.CreateExtdetNoBatchCL - LogPoint: 59999");
        }

        /// <summary>
        /// Used in CreateConsignment.
        /// </summary>
        internal void CreateExtDetNoBatchDefltLocnCL()
        {
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.CreateExtdetNoBatchDefltLocnCL - LogPoint: 50000");
            
            // Works like CreateExtDetNoBatchCL but reads and updates the default bin held in
            // SASTKLOCDef, leaving SASTKLOC, the scan's current record, alone.
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOCDef.LOCATION;
            SALOCMAS.Find(ref FOUND, EQ, 1);

            SAEXTDET.Clear();
            SAEXTDET.Reread();

            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.IN_OUT = "O";
            SAEXTDET.DATE = System.DateTime.Now.Date;
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
       
            SAEXTDET.SUB_LINE = BL_SUB_LINE;
            BL_SUB_LINE++;

            if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.LOCATION = SASTKLOCDef.LOCATION;
            SAEXTDET.QUANTITY = Math.Min(SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED, BL_QTY);
            // Under DOING_NEGATIVE the row carries the whole remainder even beyond the bin's free
            // stock, which is how the default bin absorbs any shortfall.
            if(DOING_NEGATIVE) SAEXTDET.QUANTITY = BL_QTY;
            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
            SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
            
            // Costed the same way as CreateExtDetNoBatchCL.
            if (SYSCONT.SO_COST == "S")
            {
                if (SAMASTER.STANDARD_COST != 0.0M)
                {
                    SAEXTDET.COST = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
                }
            }
            else
            {
                if (SAMASTER.AVERAGE_COST != 0.0M)
                {
                    SAEXTDET.COST = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
                }
            }
            SAEXTDET.EDIT_STATUS = 11.00M;
            SAEXTDET.OPERATOR = "WEBIMPORT";

            SAEXTDET.Save();

            // The default bin's QUANTITY drops by the row's amount and can fall below ALLOCATED,
            // or below zero, under DOING_NEGATIVE.
            SASTKLOCDef.QUANTITY = SASTKLOCDef.QUANTITY - SAEXTDET.QUANTITY;
            SASTKLOCDef.Save();

            BL_QTY -= SAEXTDET.QUANTITY;
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.CreateExtdetNoBatchDefltLocnCL - LogPoint: 59999");
        }

        /// <summary>
        /// Used in CreateConsignement.
        /// </summary>
        internal void CreateExtDetCL()
        {
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.CreateExtdetCL - LogPoint: 50000");
            
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOC.LOCATION;
            // The location master supplies PICK_ORDER for the row's pick sequence.
            SALOCMAS.Find(ref FOUND, EQ, 1);

            SAEXTDET.Clear();
            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.IN_OUT = "O";
            SAEXTDET.DATE = System.DateTime.Now.Date;
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
            SAEXTDET.SUB_LINE = BL_SUB_LINE;
            BL_SUB_LINE++;
            if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.BATCH = SABATCH.BATCH;
            SAEXTDET.LOCATION = SASTKLOC.LOCATION;
            // The row is limited by the bin's free stock, the batch's remaining AVAILABLE and the
            // line's remainder. Example: bin free 6, batch available 4, BL_QTY 10 gives a row of
            // 4.
            SAEXTDET.QUANTITY = Math.Min(Math.Min(SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED, SABATCH.AVAILABLE), BL_QTY);
            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
            SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
            // Batch cost is used rather than standard or average cost. A zero cost or zero
            // quantity skips it, and a COSTING_UNIT of zero would throw DivideByZeroException.
            if (SABATCH.COST != 0.0M && SAEXTDET.QUANTITY != 0.0m)
            {
                SAEXTDET.COST = SABATCH.COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
            }
            SAEXTDET.EDIT_STATUS = 11.00M;
            SAEXTDET.OPERATOR = "WEBIMPORT";

            SAEXTDET.Save();

            SASTKLOC.QUANTITY = SASTKLOC.QUANTITY - SAEXTDET.QUANTITY;
            SASTKLOC.Save();

            // These batch changes stay in memory. SelectFromBatchesCL saves SABATCH once per batch
            // after its bins are processed, and its loops read the lowered AVAILABLE to know when
            // the batch is spent.
            SABATCH.ALLOCATED = SABATCH.ALLOCATED + SAEXTDET.QUANTITY;
            SABATCH.AVAILABLE = SABATCH.AVAILABLE - SAEXTDET.QUANTITY;
            SABATCH.LAST_DATE = System.DateTime.Now.Date;

            BL_QTY -= SAEXTDET.QUANTITY;
            // BL_COST sums the cost of every row made since SelectFromBatchesCL zeroed it.
            BL_COST = SAEXTDET.COST + BL_COST;
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.CreateExtdetCL - LogPoint: 59999");
        }

        /// <summary>
        /// Write the stock_cost_change file.
        /// </summary>
        /// <param name="dOldAvgCost"></param>
        /// <param name="dNewAvgCost"></param>
        /// <param name="dOldLastCost"></param>
        /// <param name="dNewLastCost">New last cost</param>
        /// <param name="bLock">Lock the record.</param>
        internal bool Write_Cost_Change(decimal dOldAvgCost,
                    decimal dNewAvgCost,
                    decimal dOldLastCost,
                    decimal dNewLastCost,
                    bool bLock)
        {
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.Write_Cost_Change - LogPoint: 50000");
            
            // Reset first, so a call that records nothing returns false and does not leave an
            // earlier true in SAVE_COST_CHANGE.
            SAVE_COST_CHANGE = false;

            if (SYSCONT_SA_COST_AUDIT)
            {
                // A record is prepared only when cost audit is on and at least one of the two
                // costs differs. Example: average 10 to 10 and last 9 to 11 gives AVG_CHANGED "N",
                // LST_CHANGED "Y" and a true result.
                if (dOldAvgCost != dNewAvgCost || dOldLastCost != dNewLastCost)
                {
                    SAVE_COST_CHANGE = true;

                    System.DateTime dTimeStamp = System.DateTime.Now;

                    SACSTCHG.Clear();
                    // With bLock the cleared buffer is re-read before its fields are filled.
                    if (bLock) SACSTCHG.Reread();
                    
                    // WAREHOUSE is set even without MULTI_WAREHOUSE, unlike the stock rows above.
                    SACSTCHG.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SACSTCHG.STOCK_CODE = SAMASTER.CODE;
                    SACSTCHG.DATE = dTimeStamp.Date;
                    // Hour, minute and second come from the single DateTime.Now taken above, so
                    // they agree with DATE.
                    SACSTCHG.HOUR = (decimal)dTimeStamp.Hour;
                    SACSTCHG.MIN = (decimal)dTimeStamp.Minute;
                    SACSTCHG.SEC = (decimal)dTimeStamp.Second;
                    SACSTCHG.PERIOD = SYSCONT.SA_PERIOD;
                    SACSTCHG.YEAR = SYSCONT.SA_FIN_YEAR;
                    SACSTCHG.AVG_OLD = dOldAvgCost;
                    SACSTCHG.AVG_NEW = dNewAvgCost;
                    SACSTCHG.AVG_CHANGED = (dOldAvgCost != dNewAvgCost) ? "Y" : "N";
                    SACSTCHG.LST_OLD = dOldLastCost;
                    SACSTCHG.LST_NEW = dNewLastCost;
                    SACSTCHG.LST_CHANGED = (dOldLastCost != dNewLastCost) ? "Y" : "N";
                }
            }
            invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.Write_Cost_Change - LogPoint: 59999");
            // The record is filled but not saved here. A true result tells the caller there is a
            // cost-change record to write.
            return SAVE_COST_CHANGE;
        }

        /// <summary>
        /// Returns "OK" on success, or else the first error text, from its own checks or from
        /// arReceipts, so callers must compare the result with "OK".
        /// </summary>
        private string createArReceipt(decimal dcReceiptAmount)
        {
            string receiptNumber = string.Empty;

            // Find central debtor
            ARMASTER.Clear();
            ARMASTER.CODE = ARTRANS.CENTRAL_DEBTOR;
            ARMASTER.Find(ref FOUND, EQ, 1);
            if (!FOUND) return "Central debtor not found";

            // The debtor's own bank is preferred; a blank one falls back to the default bank of
            // the debtor's central branch.
            string sBankCode = ARMASTER.DEFAULT_BANK;
            if (sBankCode.Trim().Equals(string.Empty))
            {
                SYSBRNCH.Clear();
                SYSBRNCH.BRANCH = ARMASTER.CENTRAL_BRANCH;
                // The branch Find result is not checked; a bank code that cannot be found is
                // caught by the bank lookup below.
                SYSBRNCH.Find(ref FOUND, EQ, 1);

                sBankCode = SYSBRNCH.DEFAULT_BANK;
            }
            SYSBANK.Clear();
            SYSBANK.BANK_CODE = sBankCode;
            SYSBANK.Find(ref FOUND, EQ, 1);
            if (!FOUND) return "Bank not found";

            String receiptType = RECEIPT_TYPE;
            // CreateReceipt reports errors through its return value and hands back the new number
            // through receiptNumber. A blank error together with a blank number is still treated
            // as a failure.
            String result = arReceipts.CreateReceipt(ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED, dcReceiptAmount, false, ref receiptNumber, SYSBANK.BANK_CODE, receiptType);
            if (!result.Trim().Equals(string.Empty)) return result;
            if (receiptNumber.Trim().Equals(string.Empty)) return "Receipt could not be created";

            // Apply the receipt to the store
            result = arReceipts.ApplyToInvoice(ARTRANS.TRAN_NO, receiptNumber, "DR", ARTRANS.DATE_RAISED, dcReceiptAmount);
            // If applying fails, the receipt made above is not undone here.
            if (!result.Trim().Equals(string.Empty)) return result;

            return "OK";
        }
        #endregion

        #region Important Public Functions
        /// <summary>
        /// Connects the logged in user to Nexus.
        /// </summary>
        /// <param name="sNexusUser"></param>
        /// <returns>OK or an error message</returns>
        public string NexusLogin(string sNexusUser)
        {
            // Cleared first, so a failed sign-on leaves no user recorded.
            sLoggedInUser = string.Empty;
            signon = new Brarara.ETSignonX64();
   
            // A positive result, kept in iLoggedInUser, means success. Zero or less means failure,
            // with the reason read from GlobalError.
            iLoggedInUser = signon.RemoteProgramStart(sNexusUser, "SalesAPI", true, "", false);

            if (iLoggedInUser <= 0)
            {
                return signon.GlobalError;
            }
            else
            {
                sLoggedInUser = sNexusUser;
                return "OK";
            }
        }
        #endregion

    }
}
