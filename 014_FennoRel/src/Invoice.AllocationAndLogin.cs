/*
 * Allocates an invoice line's quantity across stock locations by writing outgoing extended-detail
 * records, alongside helpers for cost-change audit rows, AR receipts, calendar end-of-period
 * cleanup, remote sign-on and cash-up. SelectFromLocationsCL drives the non-batch path: it resets
 * the shared counters BL_QTY, BL_SUB_LINE, BL_L_COUNT and DOING_NEGATIVE, walks the location
 * records held in SASTKLOC and SASTKLOCDef, and calls one of the two NoBatch creators for each
 * chosen location. Each creator reads the current SAMASTER, ARDETAIL and ARTRANS records, saves
 * one SAEXTDET row, lowers the location's quantity and subtracts what it wrote from BL_QTY, which
 * is how the allocation loops know when to stop. The batch creator works the same way against the
 * current SABATCH record and also sums BL_COST.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MireFen;
using BridaRex;
using SYCLDMOD;
using IxdaNia;

namespace FennoRel
{
    public partial class Invoice
    {
        /// <summary>
        /// Expects SAMASTER to hold the item and ARDETAIL the invoice line. BL_SUB_LINE restarts at
        /// 0 so this line's records are numbered 0, 1, 2 in order of creation, and BL_L_COUNT
        /// counts the records written so the loops can stop at MAX_LOCATIONS.
        /// </summary>
        internal void SelectFromLocationsCL(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.SelectFromLocationsCL - LogPoint: 50000");
            // A zero quantity leaves the line with no location records at all.
            if (ARDETAIL.QUANTITY == 0) return;
            //NO BATCH
            string sDefLoc = string.Empty;
            decimal dDefltLocQty = 0;
            bool bDefFound = false;
            bool bCurLocFound = false;

            BL_QTY = ARDETAIL.QUANTITY;
            DOING_NEGATIVE = false;
            BL_SUB_LINE = 0;
            BL_L_COUNT = 0;

            // The test is strictly greater: when AVAILABLE equals the quantity, the else branch
            // runs, which fills other locations before the item's own location.
            if (SAMASTER.AVAILABLE > BL_QTY) //ALLOCATE TO DEFAULT LOCATION FIRST - IF STOCK IS AVAILABLE
            {
                bCurLocFound = false;
                sDefLoc = "";
                dDefltLocQty = 0;
                SASTKLOCDef.Clear();
                if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                // With warehouse, code and location set, this first tries the stock-location
                // record for the item's own location.
                SASTKLOCDef.Find(ref FOUND, 1, 1);
                bDefFound = FOUND;
                if (!bDefFound)
                {
                    SASTKLOCDef.Clear();
                    if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                    // Failing that, the first record the key-6 search finds for the item becomes
                    // the default location; the checks below discard a hit that belongs to another
                    // item or, with MULTI_WAREHOUSE, another warehouse.
                    SASTKLOCDef.Find(ref FOUND, 6, 1);
                    if (FOUND) FOUND = SASTKLOCDef.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                    if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOCDef.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                    bDefFound = FOUND;
                }
                if (bDefFound) //ALLOCATE TO DEFLT LOCATION 1ST
                {
                    sDefLoc = SASTKLOCDef.LOCATION;
                    // The default location's free stock (QUANTITY minus ALLOCATED) is held back
                    // from BL_QTY so the other locations are tried first; it is given back after
                    // the loop. Example: BL_QTY 10 and default free 4 give dDefltLocQty 4 and
                    // BL_QTY 6.
                    if (SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0)
                    {
                        // The record is reread before its free stock is measured, so dDefltLocQty
                        // uses the reread figures.
                        SASTKLOCDef.Reread();
                        dDefltLocQty = Math.Min(SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED, BL_QTY);
                        BL_QTY -= dDefltLocQty;
                    }
                }
                SASTKLOC.Clear();
                if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                // Key 6 positions on the item's first location record and key 5 steps to the next;
                // each hit is checked against the stock code, and the warehouse when
                // MULTI_WAREHOUSE is set, because the search can run past the item's own records.
                SASTKLOC.Find(ref FOUND, 6, 1);
                if (FOUND) FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                while (FOUND && BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS) //ALLOCATE TO OTHER LOCATIONS, ORDERED BY QTY DESC
                {
                    if (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)  // create extdet record
                    {
                        // With no default location, every location with free stock gets a record;
                        // otherwise the default is skipped here because it gets its own record
                        // afterwards. bCurLocFound notes whether the item's own location was used.
                        if (!bDefFound)
                        {
                            SASTKLOC.Reread();
                            BL_L_COUNT++;
                            // Each record takes min(free stock, BL_QTY) and lowers BL_QTY;
                            // continuing the example, a location with 5 free writes 5 and leaves
                            // 1, and one with 3 free then writes 1 and leaves 0, ending the loop.
                            CreateExtDetNoBatchCL(ref sysCalendarModule);
                            if (SASTKLOC.LOCATION == SAMASTER.LOCATION) bCurLocFound = true;
                        }
                        else if (SASTKLOC.LOCATION != sDefLoc)
                        {
                            SASTKLOC.Reread();
                            BL_L_COUNT++;
                            CreateExtDetNoBatchCL(ref sysCalendarModule);
                            if (SASTKLOC.LOCATION == SAMASTER.LOCATION) bCurLocFound = true;
                        }
                    }
                    SASTKLOC.Find(ref FOUND, 5, 1);
                    if (FOUND) FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                    if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                }
                // The held-back quantity returns to BL_QTY and the default location takes what
                // remains: in the example BL_QTY goes from 0 back to 4 and the default writes
                // min(4, 4) = 4, so 5 + 1 + 4 covers the 10 ordered.
                if (bDefFound) //RE-ALLOCATE DEFLT LOCATION's qty
                {
                    if (SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0)
                    {
                        BL_QTY += dDefltLocQty;
                        if (BL_L_COUNT < MAX_LOCATIONS)
                        {
                            BL_L_COUNT++;
                            // With negative stock allowed, DOING_NEGATIVE makes the creator write
                            // all of BL_QTY here, even beyond the default location's free stock.
                            if (NEGATIVE_STOCK) DOING_NEGATIVE = true;
                            CreateExtDetNoBatchDefltLocnCL(ref sysCalendarModule);
                        }
                    }
                    else if (BL_QTY > 0 && NEGATIVE_STOCK && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        // A default location with no free stock still takes the whole remainder as
                        // a negative allocation, but only when negative stock is allowed and some
                        // quantity is left.
                        SASTKLOCDef.Reread();
                        BL_L_COUNT++;
                        DOING_NEGATIVE = true;
                        CreateExtDetNoBatchDefltLocnCL(ref sysCalendarModule);
                    }
                }
                else if (BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                {
                    // No default record was found. The item's own location is tried for the
                    // remainder only if the loop did not already write to it; with negative stock
                    // it takes the remainder even when its record is missing, otherwise only when
                    // found with free stock.
                    if (!bCurLocFound)
                    {
                        SASTKLOCDef.Clear();
                        if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                        SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                        SASTKLOCDef.Find(ref FOUND, 1, 1);
                        if (NEGATIVE_STOCK)
                        {
                            if (FOUND) SASTKLOCDef.Reread();
                            BL_L_COUNT++;
                            DOING_NEGATIVE = true;
                            CreateExtDetNoBatchDefltLocnCL(ref sysCalendarModule);
                        }
                        else
                        {
                            if (FOUND && SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0)
                            {
                                SASTKLOCDef.Reread();
                                BL_L_COUNT++;
                                CreateExtDetNoBatchDefltLocnCL(ref sysCalendarModule);
                            }
                        }
                    }
                }
            }
            else //CREATE EXTDET RECORDS STARTING WITH OTHER LOCATIONS THEN DEFLT LOCN
            {
                // Here AVAILABLE does not exceed the quantity. Other locations are filled first,
                // skipping the item's own location, and the own location is handled last.
                SASTKLOC.Clear();
                if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                SASTKLOC.Find(ref FOUND, 6, 1);
                if (FOUND) FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                while (FOUND && BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                {
                    if (SASTKLOC.LOCATION != SAMASTER.LOCATION && SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)  // create extdet record
                    {
                        SASTKLOC.Reread();
                        BL_L_COUNT++;
                        CreateExtDetNoBatchCL(ref sysCalendarModule);
                    }
                    SASTKLOC.Find(ref FOUND, 5, 1);
                    if (FOUND) FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                    if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                }

                SASTKLOCDef.Clear();
                if (MULTI_WAREHOUSE) SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                SASTKLOCDef.Find(ref FOUND, 1, 1);
                // With negative stock the item's own location gets a line for any remainder,
                // even if its record was not found, within the location cap.
                if (NEGATIVE_STOCK)
                {
                    if (BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        if (FOUND) SASTKLOCDef.Reread();
                        BL_L_COUNT++;
                        DOING_NEGATIVE = true;
                        CreateExtDetNoBatchDefltLocnCL(ref sysCalendarModule);
                    }
                }
                else
                {
                    // Without negative stock the own location writes min(free stock, BL_QTY)
                    // whenever its record is found with free stock.
                    if (FOUND && SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > 0)
                    {
                        SASTKLOCDef.Reread();
                        BL_L_COUNT++;
                        CreateExtDetNoBatchDefltLocnCL(ref sysCalendarModule);
                    }
                }
            }
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.SelectFromLocationsCL - LogPoint: 59999");
        }

        /// <summary>
        /// Writes one outgoing record for the location currently in SASTKLOC. SALOCMAS is looked up
        /// first only so its PICK_ORDER can be copied into the record.
        /// </summary>
        internal void CreateExtDetNoBatchCL(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.CreateExtdetNoBatchCL - LogPoint: 50000");
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOC.LOCATION;
            SALOCMAS.Find(ref FOUND, 1, 1);
            SAEXTDET.Clear();
            SAEXTDET.Reread();
            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.IN_OUT = "O";
            // The record date is the calendar module's sales date when calendar periods are in
            // use, otherwise today's date; PERIOD and YEAR come from the calendar module in both
            // cases.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed()) SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date; else SAEXTDET.DATE = DateTime.Now.Date;
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
            // BL_SUB_LINE is shared with the other creators, so the sub-line numbers of one
            // invoice line stay in sequence whichever creator writes next.
            SAEXTDET.SUB_LINE = (decimal)BL_SUB_LINE;
            BL_SUB_LINE++;
            if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.LOCATION = SASTKLOC.LOCATION;
            // Takes the location's free stock or the remainder, whichever is smaller; under
            // DOING_NEGATIVE the whole remainder is taken instead, which can exceed the free
            // stock.
            SAEXTDET.QUANTITY = Math.Min(SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED, BL_QTY);
            if (DOING_NEGATIVE)
            {
                SAEXTDET.QUANTITY = BL_QTY;
            }
            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = (decimal)sysCalendarModule.CLENDAR_SA_PERIOD;
            SAEXTDET.YEAR = (decimal)sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            // Cost is unit cost divided by COSTING_UNIT times quantity, using standard cost when
            // SO_COST is "S" and average cost otherwise; standard 20, costing unit 10 and quantity
            // 5 give 10. A zero unit cost means COST is not assigned here.
            if (SYSCONT.SO_COST == "S")
            {
                if (!SAMASTER.STANDARD_COST.Equals(0)) SAEXTDET.COST = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
            }
            else
            {
                if (!SAMASTER.AVERAGE_COST.Equals(0)) SAEXTDET.COST = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
            }
            SAEXTDET.EDIT_STATUS = 11;
            SAEXTDET.OPERATOR = ARTRANS.OPERATOR;
            SAEXTDET.Save();
            // The location's QUANTITY, not ALLOCATED, is lowered and saved, then BL_QTY drops by
            // the same amount so the calling loop sees the new remainder.
            SASTKLOC.QUANTITY = SASTKLOC.QUANTITY - SAEXTDET.QUANTITY;
            SASTKLOC.Save();
            BL_QTY -= SAEXTDET.QUANTITY;
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.CreateExtdetNoBatchCL - LogPoint: 59999");
        }

        /// <summary>
        /// Same steps as CreateExtDetNoBatchCL, but for the default or own location held in
        /// SASTKLOCDef, and it lowers and saves that record's quantity.
        /// </summary>
        internal void CreateExtDetNoBatchDefltLocnCL(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.CreateExtdetNoBatchDefltLocnCL - LogPoint: 50000");
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOCDef.LOCATION;
            SALOCMAS.Find(ref FOUND, 1, 1);
            SAEXTDET.Clear();
            SAEXTDET.Reread();
            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.IN_OUT = "O";
            if (sysCalendarModule.IsCalendarPeriodBeingUsed()) SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date; else SAEXTDET.DATE = DateTime.Now.Date;
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
            SAEXTDET.SUB_LINE = (decimal)BL_SUB_LINE;
            BL_SUB_LINE++;
            if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.LOCATION = SASTKLOCDef.LOCATION;
            SAEXTDET.QUANTITY = Math.Min(SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED, BL_QTY);
            if (DOING_NEGATIVE)
            {
                SAEXTDET.QUANTITY = BL_QTY;
            }
            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = (decimal)sysCalendarModule.CLENDAR_SA_PERIOD;
            SAEXTDET.YEAR = (decimal)sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            if (SYSCONT.SO_COST == "S")
            {
                if (!SAMASTER.STANDARD_COST.Equals(0)) SAEXTDET.COST = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
            }
            else
            {
                if (!SAMASTER.AVERAGE_COST.Equals(0)) SAEXTDET.COST = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
            }
            SAEXTDET.EDIT_STATUS = 11;
            SAEXTDET.OPERATOR = ARTRANS.OPERATOR;
            SAEXTDET.Save();
            SASTKLOCDef.QUANTITY = SASTKLOCDef.QUANTITY - SAEXTDET.QUANTITY;
            SASTKLOCDef.Save();
            BL_QTY -= SAEXTDET.QUANTITY;
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.CreateExtdetNoBatchDefltLocnCL - LogPoint: 59999");
        }


        /// <summary>
        /// Batch variant for the location in SASTKLOC and the batch in SABATCH. Unlike the NoBatch
        /// creators it has no DOING_NEGATIVE case and does not reread SAEXTDET after clearing it.
        /// </summary>
        internal void CreateExtDetCL(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.CreateExtdetCL - LogPoint: 50000");
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOC.LOCATION;
            SALOCMAS.Find(ref FOUND, 1, 1);
            SAEXTDET.Clear();
            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.IN_OUT = "O";
            if (sysCalendarModule.IsCalendarPeriodBeingUsed()) SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date; else SAEXTDET.DATE = DateTime.Now.Date;
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
            SAEXTDET.SUB_LINE = (decimal)BL_SUB_LINE;
            BL_SUB_LINE++;
            if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.BATCH = SABATCH.BATCH;
            SAEXTDET.LOCATION = SASTKLOC.LOCATION;
            // Limited by the location's free stock, the batch's AVAILABLE and the remainder: free
            // 8, batch 3 and remainder 5 write 3.
            SAEXTDET.QUANTITY = Math.Min(Math.Min(SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED, SABATCH.AVAILABLE), BL_QTY);
            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = (decimal)sysCalendarModule.CLENDAR_SA_PERIOD;
            SAEXTDET.YEAR = (decimal)sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            // Cost comes from the batch's own cost per costing unit, and is skipped when that cost
            // or the quantity is zero.
            if (!SABATCH.COST.Equals(0) && !SAEXTDET.QUANTITY.Equals(0)) { SAEXTDET.COST = SABATCH.COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY; }
            SAEXTDET.EDIT_STATUS = 11;
            SAEXTDET.OPERATOR = ARTRANS.OPERATOR;
            SAEXTDET.Save();
            SASTKLOC.QUANTITY = SASTKLOC.QUANTITY - SAEXTDET.QUANTITY;
            SASTKLOC.Save();
            // The SABATCH figures are changed here but not saved in this method; BL_COST
            // accumulates the record costs across calls.
            SABATCH.ALLOCATED = SABATCH.ALLOCATED + SAEXTDET.QUANTITY;
            SABATCH.AVAILABLE = SABATCH.AVAILABLE - SAEXTDET.QUANTITY;
            SABATCH.LAST_DATE = SAEXTDET.DATE;
            BL_QTY -= SAEXTDET.QUANTITY;
            BL_COST = SAEXTDET.COST + BL_COST;
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.CreateExtdetCL - LogPoint: 59999");
        }

        /// <summary>
        /// Fills the SACSTCHG audit record only when cost auditing is on and the average or last
        /// cost changed; the record is not saved here. The result, also kept in SAVE_COST_CHANGE,
        /// is true exactly when a record was filled.
        /// </summary>
        internal bool Write_Cost_Change(decimal dOldAvgCost, decimal dNewAvgCost, decimal dOldLastCost, decimal dNewLastCost, bool bLock, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.Write_Cost_Change - LogPoint: 50000");
            SAVE_COST_CHANGE = false;
            if (SYSCONT_SA_COST_AUDIT)
            {
                if (dOldAvgCost != dNewAvgCost || dOldLastCost != dNewLastCost)
                {
                    SAVE_COST_CHANGE = true;
                    DateTime dtNow = DateTime.Now;
                    SACSTCHG.Clear();
                    if (bLock) SACSTCHG.Reread();
                    SACSTCHG.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SACSTCHG.STOCK_CODE = SAMASTER.CODE;
                    // Date, hour, minute and second all come from one DateTime.Now read, so the
                    // parts belong to the same moment.
                    SACSTCHG.DATE = dtNow.Date;
                    SACSTCHG.HOUR = (decimal)dtNow.Hour;
                    SACSTCHG.MIN = (decimal)dtNow.Minute;
                    SACSTCHG.SEC = (decimal)dtNow.Second;
                    SACSTCHG.PERIOD = (decimal)sysCalendarModule.CLENDAR_SA_PERIOD;
                    SACSTCHG.YEAR = (decimal)sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                    SACSTCHG.AVG_OLD = dOldAvgCost;
                    SACSTCHG.AVG_NEW = dNewAvgCost;
                    // Each flag marks which of the two costs changed; at least one is "Y" whenever
                    // this block runs.
                    SACSTCHG.AVG_CHANGED = dOldAvgCost != dNewAvgCost ? "Y" : "N";
                    SACSTCHG.LST_OLD = dOldLastCost;
                    SACSTCHG.LST_NEW = dNewLastCost;
                    SACSTCHG.LST_CHANGED = dOldLastCost != dNewLastCost ? "Y" : "N";
                }
            }
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.Write_Cost_Change - LogPoint: 59999");
            return SAVE_COST_CHANGE;
        }


        /// <summary>
        /// Creates a receipt for dcReceiptAmount and applies it to the current invoice in ARTRANS.
        /// Returns "OK" on success and otherwise a message text, either its own or one passed back
        /// from the receipt calls.
        /// </summary>
        private string createArReceipt(decimal dcReceiptAmount)
        {
            string sReceiptNumber = string.Empty;

            /* Get bank */
            ARMASTER.Clear();
            ARMASTER.CODE = ARTRANS.CENTRAL_DEBTOR;
            ARMASTER.Find(ref FOUND, 1, 1);
            if (!FOUND) return "Central debtor not found";

            string sBankCode = ARMASTER.DEFAULT_BANK;
            // A blank default bank on the debtor falls back to the default bank of the debtor's
            // central branch; that branch lookup is not checked, but the bank lookup below fails
            // if the resulting code matches no bank.
            if (sBankCode.Trim().Equals(string.Empty))
            {
                SYSBRNCH.Clear();
                SYSBRNCH.BRANCH = ARMASTER.CENTRAL_BRANCH;
                SYSBRNCH.Find(ref FOUND, 1, 1);
                sBankCode = SYSBRNCH.DEFAULT_BANK;
            }

            SYSBANK.Clear();
            SYSBANK.BANK_CODE = sBankCode;
            SYSBANK.Find(ref FOUND, 1, 1);
            if (!FOUND) return "Bank not found";

            string sReceiptType = RECEIPT_TYPE;

            string sErr = arReceipts.CreateReceipt(ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED, dcReceiptAmount, false, ref sReceiptNumber, SYSBANK.BANK_CODE, sReceiptType);
            // Any non-blank error text from creating the receipt stops here, before anything is
            // applied to the invoice.
            if (!sErr.Trim().Equals(string.Empty)) return sErr;

            if (sReceiptNumber.Trim().Equals(string.Empty)) return "Receipt could not be created";

            // The new receipt is applied to the invoice with type "DR", for the same amount and
            // raised date used to create it.
            sErr = arReceipts.ApplyToInvoice(ARTRANS.TRAN_NO, sReceiptNumber, "DR", ARTRANS.DATE_RAISED, dcReceiptAmount);
            if (!sErr.Trim().Equals(string.Empty)) return sErr;

            return "OK";
        }

        /// <summary>
        /// Acts only when calendar periods are in use; otherwise nothing is deleted.
        /// </summary>
        private void DeleteEopRecords(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
            }
        }

        /// <summary>
        /// Like DeleteEopRecords, but after deleting it also re-ages transactions with the calendar
        /// module's re-age-all code, again only when calendar periods are in use.
        /// </summary>
        private void DeleteEopRecordsAndReage(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
            }
        }

        //Nexus FUNCTIONS
        public string NexusLogin(string sNexusUser)
        {
            // Each login builds a new sign-on object and starts a remote session for the user; a
            // positive session value counts as success, the user is remembered and "OK" returned,
            // otherwise the sign-on error text is returned and sLoggedInUser stays empty.
            sLoggedInUser = string.Empty;
            signon = new Brarara.ETSignonX64();
            iLoggedInUser = signon.RemoteProgramStart(sNexusUser, "SalesAPI", true, "", false);
            if (!(iLoggedInUser > 0))
            {
                return signon.GlobalError;
            }
            else
            {
                sLoggedInUser = sNexusUser;
                return "OK";
            }
        }

        /// <summary>
        /// Clears the remembered user, then ends the remote session through the sign-on object that
        /// NexusLogin creates; "OK" is returned once that call returns.
        /// </summary>
        public string NexusLogout(string sNexusUser)
        {
            sLoggedInUser = string.Empty;
            //send logout to Nexus
            signon.RemoteProgramEnd(sNexusUser);
            return "OK";
        }

        /// <summary>
        /// Passes zero for the two further amounts and an empty string to the fuller CashUp
        /// overload.
        /// </summary>
        public string CashUp(decimal dcCash, decimal dcEFT)
        {
            return CashUp(dcCash, dcEFT, 0, 0, string.Empty);
        }
    }
}
