/*
 * Posts one receivables detail line (ARDETAIL under ARTRANS) to stock: the SAMASTER item totals,
 * SABATEXT batch history, SABATCH batch quantities, SASTKLOC location quantities and the SAEXTDET
 * cost rows. The work runs in a fixed order. First the line is classified as a credit movement or
 * not and its master record is located. Then it decides whether to post to current or
 * future-period columns. Next it walks the BLSum and LSum summary lists, recalculates cost and
 * average cost for posted credits, and finally adds cost, rebate, sales and quantity either
 * through the SAMASTER buffer's Save or through a direct SQL UPDATE. All of it shares the partial
 * class's record buffers, flags such as bInvoice, bStockLineNoUpdate and iSign, and the connection
 * and transaction held by dataClass.sqlInterface.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using Brarara;
using System.Windows.Forms;
using System.Globalization;
using IxdaNia;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        // THIS SECTION RELATES TO THE UPDATING OF THE STOCK MASTER FILES
        private void updateStockMaster()
        {
            // Lines whose dissection is "/O" or "/M", or whose item starts with "/F", return
            // before any logging or field reset, so the stock files and the IU_ history fields
            // stay exactly as the previous line left them.
            if (ARDETAIL.DISSECTION == "/O")
                return;
            if (ARDETAIL.ITEM.StartsWith("/F"))
                return;
            if (ARDETAIL.DISSECTION == "/M")
                return;

            // The trace entry names the transaction and line being posted; the LogPoint numbers in
            // the verbose entries below let each log line be matched to the branch that wrote it.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateStockMaster - TRAN: " +
                ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // Default these at zero - we need then when we copy SAEXTDET to subledger
            IU_MT_HIST_QTY = 0;
            // The IU_PG_HIST_ fields are cleared here and are not set again anywhere in this
            // method, so they always leave it empty or zero; the IU_MT_HIST_ fields are
            // overwritten further down for every line that gets this far.
            IU_MT_HIST_CST = 0;
            IU_MT_HIST_RBT = 0;
            IU_MT_HIST_SLS = 0;

            IU_PG_HIST_PGC = "";
            IU_PG_HIST_CST = 0;
            IU_PG_HIST_RBT = 0;
            IU_PG_HIST_SLS = 0;

            // A line is a credit movement when its quantity sign runs against the document type: a
            // negative quantity on an invoice, or a positive quantity on any other document. For
            // example, quantity -4 on an invoice sets bDoCredit and quantity 4 does not. A zero
            // quantity never sets it, which also keeps the later division by ARDETAIL.QUANTITY
            // away from zero.
            if (bInvoice)
                bDoCredit = ARDETAIL.QUANTITY < 0;
            else
                bDoCredit = ARDETAIL.QUANTITY > 0;
            if (bDoCredit)
            {
                // Credit lines always fetch SAMASTER again, even when the buffer already holds
                // this warehouse and item.
                FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10000");
            }
            else
            {
                // Non-credit lines reuse the buffer from an earlier line when it already holds
                // this warehouse and item; both sides are trimmed so that space-padded values
                // compare equal.
                if ((SAMASTER.RECNUM == 0) || (SAMASTER.WAREHOUSE.TrimEnd() != ARDETAIL.WAREHOUSE.TrimEnd()) ||
                    (SAMASTER.CODE.TrimEnd() != ARDETAIL.ITEM.TrimEnd()))
                {
                    FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());
                }
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10001");
            }

            // RECNUM 0 means no master record was found. The "****M" product group record is
            // created with defaults if missing, then SAMASTER defaults are applied in memory; the
            // new master is written only by the Save further down, which this case always reaches.
            if (SAMASTER.RECNUM == 0)
            {
                if (!FindSaprdgrp("****M"))
                {
                    SetSaprdgrpDefaults();
                    SAPRDGRP.Save();
                }
                SetSamasterDefaults();
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10002");
            }
            else if (bDoCredit && !bStockLineNoUpdate) // Reread for posted credits only
            {
                // An existing master on a posted credit is reread so that its current values are
                // the ones changed in memory and saved later; other existing masters are updated
                // through SQL and their buffer totals are not written.
                SAMASTER.Reread();
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10003");
            }

            // IU_SAMASTER_FUT decides whether totals go into the FUT_ columns instead of MTD/YTD;
            // it stays false whenever calendar periods are not in use.
            IU_SAMASTER_FUT = false;
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                IU_SAMASTER_FUT = futureStock;
                if (IU_SAMASTER_FUT)
                {
                    // The period key is year times 100 plus period, so year 7 and period 3 compare
                    // against 703. When the master's YEAR_PERIOD equals that key the stock counts
                    // as aged and posting goes to MTD/YTD. Without a YEAR_PERIOD column,
                    // IU_SAMASTER_AGED is not assigned here and keeps whatever value it already
                    // held.
                    if (SAMASTER.Ordinal("YEAR_PERIOD") != -1)
                        IU_SAMASTER_AGED =
                            Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")]) ==
                                ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                    IU_SAMASTER_FUT = !IU_SAMASTER_AGED;
                }
            }

            // Quantity and last-sold date go into the buffer only for credits and new masters,
            // which are exactly the cases saved through SAMASTER.Save below; every other line adds
            // its quantity inside the SQL UPDATE instead. With iSign -1, quantity -4 adds 4 to
            // MTD_QTY and YTD_QTY.
            if (!bStockLineNoUpdate)
            {
                // We use DIS records to update quantities
                if (bDoCredit || (SAMASTER.RECNUM == 0))
                {
                    SAMASTER.LAST_SOLD = ARTRANS.DATE_RAISED;
                    if (!IU_SAMASTER_FUT)
                    {
                        SAMASTER.MTD_QTY = SAMASTER.MTD_QTY + ARDETAIL.QUANTITY * iSign;
                        SAMASTER.YTD_QTY = SAMASTER.YTD_QTY + ARDETAIL.QUANTITY * iSign;
                    }
                    else
                    {
                        // FUT_QTY is written by ordinal only when the column exists; without it
                        // the future quantity is silently not posted.
                        if (SAMASTER.Ordinal("FUT_QTY") != -1)
                            SAMASTER[SAMASTER.Ordinal("FUT_QTY")] =
                                Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_QTY")]) + ARDETAIL.QUANTITY * iSign;
                    }
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10004");
                }
            }

            // We use DIS records to update quantities
            IU_MT_HIST_QTY = ARDETAIL.QUANTITY; // For -Qty we need to do this for CNSAC
            
            // c holds the length of the summary list being walked and s is one cursor shared by
            // the nested loops below; the remaining locals carry the current group's keys and
            // running totals.
            int c = 0;
            int s = 0;
            string sWarehouse = string.Empty;
            string sStockCode = string.Empty;
            string sBatch = string.Empty;
            string sLocation = string.Empty;
            decimal dcTotQty = (decimal)0.0000;
            decimal dcAbsLocQty = (decimal)0.0000;
            decimal dcLocCost = (decimal)0.00;
            int iTotal = 0;
            decimal dcCost;
            decimal dcRebate;
            decimal decAdjustValue;
            decimal decAdjustQty;

            // Batch and location stock is handled for credit lines under any allocation method,
            // and for every "P" line so that its SABATEXT history is kept; non-credit lines of
            // other methods skip this whole block.
            if (bDoCredit || SAMASTER.ALLOC_METHOD.Equals("P"))
            {
                // We split out the quantities between locations
                // We need to do this for [-Qty] - or [--Invoice]
                // Reset the SABAT_Coln's to 0.00 - QTY_ON_CREDIT_NOTES, 
                //    ON_HAND, AVAILABLE_LESS_CRNOTE
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10005");
                // When this flag is set, the SAEXTDET cost total replaces the line cost even if
                // that total is zero.
                bool bDoPositiveOrDepleted = false;

                // Credits start from the line's own cost, which stands unless the SAEXTDET
                // recalculation below replaces it.
                if (bDoCredit)
                    dcIncupdatCost = ARDETAIL.COST;

                SqlCommandSABATCHSaCreditUpdate.CommandType = CommandType.Text;
                // The SABATCH command is prepared once, with an empty CommandText marking first
                // use; later calls only refresh values. Positions are fixed and used by index
                // below: 0 to 2 the on-credit, on-hand and available quantities, 3 the date, 4
                // warehouse, 5 stock code, 6 batch.
                if (SqlCommandSABATCHSaCreditUpdate.CommandText == "")
                {
                    SqlCommandSABATCHSaCreditUpdate.CommandText = SQLUpdateSABATCHSaCreditUpdate;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Clear();
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@OnCrdQty", SqlDbType.Decimal);
                    // Each quantity parameter is decimal(22,4) and InputOutput, starting at zero
                    // until a loop assigns the group total.
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Precision = (byte)22;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Scale = (byte)4;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = 0.0;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@OnHandQty", SqlDbType.Decimal);
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Precision = (byte)22;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Scale = (byte)4;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = 0.0;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@AvailQty", SqlDbType.Decimal);
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Precision = (byte)22;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Scale = (byte)4;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = 0.0;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@LastDate", SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                }
                // Date, warehouse and code are refreshed on every call, and the connection and
                // transaction are reassigned so the command runs inside the current shared
                // transaction.
                SqlCommandSABATCHSaCreditUpdate.Parameters[3].Value = DateTime.Today;
                SqlCommandSABATCHSaCreditUpdate.Parameters[4].Value = SAMASTER.WAREHOUSE;
                SqlCommandSABATCHSaCreditUpdate.Parameters[5].Value = SAMASTER.CODE;
                SqlCommandSABATCHSaCreditUpdate.Connection = dataClass.sqlInterface.dbConnection;
                SqlCommandSABATCHSaCreditUpdate.Transaction = dataClass.sqlInterface.dbSqlTran;

                SqlCommandSASTKLOCAdjustStock.CommandType = CommandType.Text;
                // The SASTKLOC text is reassigned each call, but its parameters are created only
                // when the collection is empty: 0 adjust quantity, 1 warehouse, 2 stock code, 3
                // batch, 4 location.
                SqlCommandSASTKLOCAdjustStock.CommandText = SQLUpdateSASTKLOCIncreaseOnHand;
                if (SqlCommandSASTKLOCAdjustStock.Parameters.Count == 0)
                {
                    SqlCommandSASTKLOCAdjustStock.Parameters.Clear();
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@AdjustQty", SqlDbType.Decimal);
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Direction = ParameterDirection.InputOutput;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Precision = (byte)22;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Scale = (byte)4;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = 0.0;
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Location", SqlDbType.VarChar, 15).Value = "";
                }
                // Batch and location, positions 3 and 4, are set per summary entry inside the
                // loops.
                SqlCommandSASTKLOCAdjustStock.Parameters[1].Value = SAMASTER.WAREHOUSE;
                SqlCommandSASTKLOCAdjustStock.Parameters[2].Value = SAMASTER.CODE;
                SqlCommandSASTKLOCAdjustStock.Connection = dataClass.sqlInterface.dbConnection;
                SqlCommandSASTKLOCAdjustStock.Transaction = dataClass.sqlInterface.dbSqlTran;

                // For methods other than "A", or type "U", a credit with any batch summaries sets
                // the flag. For "A", a credit sets it when there are location summaries, or batch
                // summaries under SO_COST "F".
                if ((SAMASTER.ALLOC_METHOD != "A") || (SAMASTER.TYPE == "U"))
                {
                    if (bDoCredit && (BLSum.Count > 0)) // Do it for physical quantities
                    {
                        bDoPositiveOrDepleted = true;
                    }
                }
                else if (SAMASTER.ALLOC_METHOD == "A")
                {
                    if (bDoCredit)
                    {
                        if (SYSCONT.SO_COST == "F")
                        { // Batch(positive) & Locns(LifoFifo) are sorted in same sequence for - qty
                            if (BLSum.Count > 0) // and do it for physical Batch quantities
                                bDoPositiveOrDepleted = true;
                        }
                        if (LSum.Count > 0) // and do it for physical Location quantities
                            bDoPositiveOrDepleted = true;
                    }
                }

                // Credit lines get their SAEXTDET costs recomputed before any batch or location
                // quantities move.
                if (bDoCredit)
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10010");
                    // We can just reverse the QtyOnCreditNote

                    if (ARTRANS.CREATED_IN != "W")
                        copySAEXTDETRecsWithUpdate();

                    // A costing unit of 0 is treated as 1, so the SQL below never divides by zero;
                    // a batch cost of 50 with unit 10 gives 5 per item, and quantity 3 then costs
                    // 15.
                    decimal dcCostingUnit = SAMASTER.COSTING_UNIT == 0 ? 1 : SAMASTER.COSTING_UNIT;
                    // One batch both sets each matching row's COST and adds the same amount into
                    // @INCUPDATCOST, and the final SELECT returns that sum. Numbers are formatted
                    // with the invariant culture so the SQL text always uses a decimal point.
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("DECLARE @INCUPDATCOST Decimal(16,4) ");
                    sSQLUpdate.Append("SET @INCUPDATCOST = 0.0000 ");
                    sSQLUpdate.Append("UPDATE EXT SET ");
                    if (ARTRANS.CREATED_IN != "W")
                        sSQLUpdate.Append("EXT.DUPLICATED = 'Y', ");

                    object OTot;
                    // Batch cost comes from SABATCH for non-"A" methods, type "U", or SO_COST "F";
                    // the LEFT JOIN with ISNULL costs a row with no matching batch at zero instead
                    // of dropping it from the update.
                    if (((SAMASTER.ALLOC_METHOD != "A") || (SAMASTER.TYPE == "U")) || (SYSCONT.SO_COST == "F"))
                    {
                        sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / " +
                            dcCostingUnit.ToString(CultureInfo.InvariantCulture) + ")), ");
                        sSQLUpdate.Append("@INCUPDATCOST = (@INCUPDATCOST + (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / " +
                            dcCostingUnit.ToString(CultureInfo.InvariantCulture) + "))) ");
                        sSQLUpdate.Append("FROM SAEXTDET EXT ");
                        sSQLUpdate.Append("LEFT JOIN SABATCH BAT ON EXT.WAREHOUSE = BAT.WAREHOUSE AND " +
                            "EXT.STOCK_CODE = BAT.STOCK_CODE AND EXT.BATCH = BAT.BATCH ");
                    }
                    else
                    {
                        // Otherwise one unit cost applies to every row: standard cost when SO_COST
                        // is "S", else average cost, divided by the costing unit and written into
                        // the SQL as a literal.
                        decimal dcAverageOrLatestCost = SYSCONT.SO_COST == "S" ?
                            SAMASTER.STANDARD_COST : SAMASTER.AVERAGE_COST;
                        decimal dcCorrectedCost = dcAverageOrLatestCost / dcCostingUnit;
                        sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * " +
                            dcCorrectedCost.ToString(CultureInfo.InvariantCulture) + "), ");
                        sSQLUpdate.Append("@INCUPDATCOST = (@INCUPDATCOST + (EXT.QUANTITY * " +
                            dcCorrectedCost.ToString(CultureInfo.InvariantCulture) + ")) ");
                        sSQLUpdate.Append("FROM SAEXTDET EXT ");
                    }

                    // Only detail rows (TYPE "D", TRAN_TYPE "I") for this transaction and line are
                    // costed; the transaction and line numbers bind to @Param1 and @Param2.
                    sSQLUpdate.Append("WHERE EXT.TYPE = 'D' AND EXT.TRAN_TYPE = 'I' AND ");
                    sSQLUpdate.Append("EXT.TRAN_NO = @Param1 AND EXT.LINE_NO = @Param2 ");
                    sSQLUpdate.Append("SELECT @INCUPDATCOST AS [INCUPDATCOST]");
                    OTot = dataClass.ExecuteScalar(sSQLUpdate.ToString(),
                        ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);
                    // The total replaces the starting cost when the flag is set or the total is
                    // non-zero; a zero total with the flag clear leaves ARDETAIL.COST as the cost.
                    if (bDoPositiveOrDepleted || ((decimal)OTot != 0.0000m))
                        dcIncupdatCost = (decimal)OTot;

                    // We copy back in the old remaining quatities to preserve the calcs done previously
                    if (ARTRANS.CREATED_IN != "W")
                        updateSAEXTDETRecs(); // Copy back quantities for calcs from buffer csr
                }

                // For non-"A" methods or type "U", BLSum is walked in contiguous runs, and a group
                // ends as soon as an entry's warehouse, stock code, batch or location differs from
                // the run's. Entries sharing a key must therefore be adjacent, or they become
                // separate groups with separate updates.
                if ((SAMASTER.ALLOC_METHOD != "A") || (SAMASTER.TYPE == "U"))
                {
                    // Don't do this for transfers &conversions as quantities not copy to SAEXTDET
                    s = 0;
                    // The walk starts at entry 0; s advances only in the innermost loops, and the
                    // outer loops test it against c.
                    c = BLSum.Count;
                    decAdjustValue = 0.0000m;
                    decAdjustQty = 0.0000m;
                    // The "P" walk updates SABATEXT history for every line, and for credits
                    // adjusts location and batch stock using absolute quantities.
                    if (SAMASTER.ALLOC_METHOD == "P")
                    {
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10011.00");
                        // dcUnitValue is the local net price per unit. For example, gross 120,
                        // discount 20, rate 2 and quantity 5 give (120 − 20) / 2 / 5 = 10. A zero
                        // rate would throw here; a zero quantity gives a unit value of zero.
                        decimal dcUnitValue = ARDETAIL.QUANTITY == 0 ? 0m : (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) /
                            ARTRANS.INVOICE_RATE / ARDETAIL.QUANTITY;

                        while (s < c)
                        {
                            // We do SABATEXT, SABATCH and SASTKLOC now
                            sWarehouse = ((Batch_Locn_Summary)BLSum[s]).WAREHOUSE;
                            // Each pass of this loop handles one warehouse, stock code and batch
                            // group.
                            sStockCode = ((Batch_Locn_Summary)BLSum[s]).STOCK_CODE;
                            sBatch = ((Batch_Locn_Summary)BLSum[s]).BATCH;
                            // The batch parameter and the batch's absolute total restart for each
                            // batch.
                            if (bDoCredit)
                            {
                                SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value = sBatch;
                                decAdjustQty = 0.0000m;
                            }
                            bool bNotSTKLOC = false;
                            bool bAgedPeriod = false;
                            if (SAMASTER.ALLOC_METHOD == "P")
                            {
                                // An existing SABATEXT row is reread so its current totals are the
                                // ones accumulated; a missing one starts from defaults and is
                                // written by the Save at the end of the batch.
                                if (FindSabatext(sWarehouse, sStockCode, sBatch))
                                {
                                    SABATEXT.Reread();
                                }
                                else
                                {
                                    SetSabatextDefaults();
                                }

                                // This is the same aged-period test as for the master, but against
                                // SABATEXT's own YEAR_PERIOD. When that column is absent,
                                // bAgedPeriod stays false and the batch posts to the future
                                // columns.
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                {
                                    bNotSTKLOC = futureStock;
                                    if (bNotSTKLOC)
                                    {
                                        if (SABATEXT.Ordinal("YEAR_PERIOD") != -1)
                                            bAgedPeriod =
                                                Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("YEAR_PERIOD")]) ==
                                                    ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                                        bNotSTKLOC = !bAgedPeriod;
                                    }
                                }
                            }
                            // Each pass handles one location run within the batch and continues
                            // until the next entry belongs to another batch.
                            while (true)
                            {
                                // Now do the Locations
                                sLocation = ((Batch_Locn_Summary)BLSum[s]).LOCATION;
                                // The first entry of the location run is read here; the inner loop
                                // reads any later entries with the same keys.
                                dcTotQty = ((Batch_Locn_Summary)BLSum[s]).QUANTITY;
                                dcAbsLocQty = Math.Abs(dcTotQty);

                                // The batch total adds absolute quantities, so entries of -3 and
                                // -2 contribute 5.
                                if (bDoCredit)
                                {
                                    // Level one processing - Updating SABATCH.QTY_ON_CREDITS
                                    decAdjustQty = decAdjustQty + dcAbsLocQty;
                                }
                                if (SAMASTER.ALLOC_METHOD == "P")
                                {
                                    dcLocCost = ((Batch_Locn_Summary)BLSum[s]).COST;
                                    // The local amount is the unit value times the signed entry
                                    // quantity; unit value 10 and quantity -3 give -30.
                                    dcLocalAmount = dcUnitValue * dcTotQty;

                                    // Current-period batches add to MTD/YTD. Future batches add to
                                    // the FUT_ columns, taking quantity and cost from the SAEXTDET
                                    // buffer and value from this entry.
                                    if (!bNotSTKLOC)
                                    {
                                        SABATEXT.MTD_QTY = SABATEXT.MTD_QTY + (dcTotQty * iSign);
                                        SABATEXT.YTD_QTY = SABATEXT.YTD_QTY + (dcTotQty * iSign);

                                        SABATEXT.MTD_COST = SABATEXT.MTD_COST + (dcLocCost * iSign);
                                        SABATEXT.YTD_COST = SABATEXT.YTD_COST + (dcLocCost * iSign);

                                        SABATEXT.MTD_VALUE = SABATEXT.MTD_VALUE + (dcLocalAmount * iSign);
                                        SABATEXT.YTD_VALUE = SABATEXT.YTD_VALUE + (dcLocalAmount * iSign);
                                    }
                                    else
                                    {
                                        if (SABATEXT.Ordinal("FUT_QTY") != -1)
                                            SABATEXT[SABATEXT.Ordinal("FUT_QTY")] =
                                                Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_QTY")]) +
                                                SAEXTDET.QUANTITY * iSign;
                                        if (SABATEXT.Ordinal("FUT_COST") != -1)
                                            SABATEXT[SABATEXT.Ordinal("FUT_COST")] =
                                                Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_COST")]) +
                                                SAEXTDET.COST * iSign;
                                        if (SABATEXT.Ordinal("FUT_VALUE") != -1)
                                            SABATEXT[SABATEXT.Ordinal("FUT_VALUE")] =
                                                Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_VALUE")]) +
                                                dcLocalAmount * iSign;
                                    }
                                }

                                // For credits the location command gets this run's batch and
                                // location, and the location total restarts at zero.
                                if (bDoCredit)
                                {
                                    SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = sBatch;
                                    SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = sLocation;

                                    decAdjustValue = 0.0000m;
                                }

                                // The first pass adds the entry already read, then moves s on.
                                // Each later entry with the same four keys is read below and added
                                // on the next pass, so each entry counts once; entries -3 and -2
                                // in one location leave decAdjustValue at 5.
                                while (true)
                                {
                                    if (bDoCredit)
                                        decAdjustValue = decAdjustValue + dcAbsLocQty;
                                    // s moves before the key checks, so every break leaves it on
                                    // the first entry of the next group, or at c.
                                    s++;
                                    if (s >= c)
                                        break;
                                    if (((Batch_Locn_Summary)BLSum[s]).WAREHOUSE != sWarehouse)
                                        break;
                                    if (((Batch_Locn_Summary)BLSum[s]).STOCK_CODE != sStockCode)
                                        break;
                                    if (((Batch_Locn_Summary)BLSum[s]).BATCH != sBatch)
                                        break;
                                    if (((Batch_Locn_Summary)BLSum[s]).LOCATION != sLocation)
                                        break;
                                    // A later entry of the same run goes through the same batch
                                    // total and SABATEXT accumulation as the first.
                                    dcTotQty = ((Batch_Locn_Summary)BLSum[s]).QUANTITY;
                                    dcAbsLocQty = Math.Abs(dcTotQty);

                                    if (bDoCredit)
                                    {
                                        // - qty try to be -'ve - inv can be qty: -1000-Locn 2/ -1000-Locn 3
                                        decAdjustQty = decAdjustQty + dcAbsLocQty;
                                    }

                                    if (SAMASTER.ALLOC_METHOD == "P")
                                    {
                                        dcLocCost = ((Batch_Locn_Summary)BLSum[s]).COST;
                                        dcLocalAmount = dcUnitValue * dcTotQty;

                                        if (!bNotSTKLOC)
                                        {
                                            SABATEXT.MTD_QTY = SABATEXT.MTD_QTY + (dcTotQty * iSign);
                                            SABATEXT.YTD_QTY = SABATEXT.YTD_QTY + (dcTotQty * iSign);

                                            SABATEXT.MTD_COST = SABATEXT.MTD_COST + (dcLocCost * iSign);
                                            SABATEXT.YTD_COST = SABATEXT.YTD_COST + (dcLocCost * iSign);

                                            SABATEXT.MTD_VALUE = SABATEXT.MTD_VALUE + (dcLocalAmount * iSign);
                                            SABATEXT.YTD_VALUE = SABATEXT.YTD_VALUE + (dcLocalAmount * iSign);
                                        }
                                        else
                                        {
                                            if (SABATEXT.Ordinal("FUT_QTY") != -1)
                                                SABATEXT[SABATEXT.Ordinal("FUT_QTY")] =
                                                    Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_QTY")]) +
                                                    SAEXTDET.QUANTITY * iSign;
                                            if (SABATEXT.Ordinal("FUT_COST") != -1)
                                                SABATEXT[SABATEXT.Ordinal("FUT_COST")] =
                                                    Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_COST")]) +
                                                    SAEXTDET.COST * iSign;
                                            if (SABATEXT.Ordinal("FUT_VALUE") != -1)
                                                SABATEXT[SABATEXT.Ordinal("FUT_VALUE")] =
                                                    Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_VALUE")]) +
                                                    dcLocalAmount * iSign;
                                        }
                                    }
                                }

                                // One SASTKLOC update runs per location run with its absolute
                                // total; the affected-row count is only logged.
                                if (bDoCredit)
                                {
                                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = decAdjustValue;
                                    iTotal = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                                    dataClass.logTrace.WriteVersbose(
                                        "MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10011.01: " +
                                            SqlCommandSASTKLOCAdjustStock.CommandText +
                                                " Param1: " + SqlCommandSASTKLOCAdjustStock.Parameters[0].Value?.ToString() +
                                                " Param4: " + SqlCommandSASTKLOCAdjustStock.Parameters[3].Value?.ToString() +
                                                " Param5: " + SqlCommandSASTKLOCAdjustStock.Parameters[4].Value?.ToString() +
                                                " Result: " + iTotal.ToString());
                                }

                                // The walk returns to batch level when the list ends or the
                                // warehouse, stock code or batch changes; a change of location
                                // alone starts the next location run here.
                                if (s >= c)
                                    break;
                                if (((Batch_Locn_Summary)BLSum[s]).WAREHOUSE != sWarehouse)
                                    break;
                                if (((Batch_Locn_Summary)BLSum[s]).STOCK_CODE != sStockCode)
                                    break;
                                if (((Batch_Locn_Summary)BLSum[s]).BATCH != sBatch)
                                    break;
                            }

                            // One SABATCH update runs per batch, passing the same absolute total
                            // as the on-credit, on-hand and available quantities.
                            if (bDoCredit)
                            {
                                SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = decAdjustQty;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = decAdjustQty;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = decAdjustQty;
                                iTotal = SqlCommandSABATCHSaCreditUpdate.ExecuteNonQuery();
                                dataClass.logTrace.WriteVersbose(
                                    "MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10011.02: " +
                                        SqlCommandSABATCHSaCreditUpdate.CommandText +
                                            " Param1: " + SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value?.ToString() +
                                            " Param2: " + SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value?.ToString() +
                                            " Param3: " + SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value?.ToString() +
                                            " Param7: " + SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value?.ToString() +
                                            " Result: " + iTotal.ToString());
                            }

                            // SABATEXT is saved once per batch, after all of its entries have been
                            // accumulated.
                            if (SAMASTER.ALLOC_METHOD == "P")
                                SABATEXT.Save();
                        } // While s < c
                    }
                    else if (bDoCredit)
                    {
                        // Credits under methods other than "A" and "P", or "A" with type "U", land
                        // here. Each entry's signed quantity is passed unchanged, with one
                        // SASTKLOC update per entry rather than per location run, and the batch
                        // total is the signed sum.
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10012.00");
                        // 1001-Locn 2/901-Locn 3 - 1100 (-100-Locn 2/-1000-Locn 3)
                        // 1201-Locn 2/1101-Locn 3 - 1100 (+100-Locn 2/-1000-Locn 3)
                        while (s < c)
                        {
                            // We do SABATEXT, SABATCH and SASTKLOC now
                            sWarehouse = ((Batch_Locn_Summary)BLSum[s]).WAREHOUSE;
                            sStockCode = ((Batch_Locn_Summary)BLSum[s]).STOCK_CODE;
                            sBatch = ((Batch_Locn_Summary)BLSum[s]).BATCH;
                            // The batch parameter and the signed batch total restart at the start
                            // of each batch group.
                            SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value = sBatch;
                            decAdjustQty = 0.0000m;

                            while (true)
                            {
                                // Now do the Locations
                                dcTotQty = ((Batch_Locn_Summary)BLSum[s]).QUANTITY;
                                // Signs are kept, so -100 and -1000 sum to -1100, matching the
                                // examples above.
                                decAdjustQty = decAdjustQty + dcTotQty;

                                // Each entry runs its own location update, so two entries with the
                                // same location produce two updates.
                                SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = dcTotQty;
                                SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = sBatch;
                                SqlCommandSASTKLOCAdjustStock.Parameters[4].Value =
                                    ((Batch_Locn_Summary)BLSum[s]).LOCATION;
                                iTotal = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                                dataClass.logTrace.WriteVersbose(
                                    "MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10012.01: " +
                                        SqlCommandSASTKLOCAdjustStock.CommandText +
                                            " Param1: " + SqlCommandSASTKLOCAdjustStock.Parameters[0].Value?.ToString() +
                                            " Param4: " + SqlCommandSASTKLOCAdjustStock.Parameters[3].Value?.ToString() +
                                            " Param5: " + SqlCommandSASTKLOCAdjustStock.Parameters[4].Value?.ToString() +
                                            " Result: " + iTotal.ToString());

                                // Only the end of the list or a change of warehouse, stock code or
                                // batch ends the group; location changes stay inside it.
                                s++;
                                if (s >= c)
                                    break;
                                if (((Batch_Locn_Summary)BLSum[s]).WAREHOUSE != sWarehouse)
                                    break;
                                if (((Batch_Locn_Summary)BLSum[s]).STOCK_CODE != sStockCode)
                                    break;
                                if (((Batch_Locn_Summary)BLSum[s]).BATCH != sBatch)
                                    break;
                            }
                            // SABATCH receives the signed batch sum in all three quantity
                            // positions.
                            SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = decAdjustQty;
                            SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = decAdjustQty;
                            SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = decAdjustQty;
                            iTotal = SqlCommandSABATCHSaCreditUpdate.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose(
                                "MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10012.02: " +
                                    SqlCommandSABATCHSaCreditUpdate.CommandText +
                                        " Param1: " + SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value?.ToString() +
                                        " Param2: " + SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value?.ToString() +
                                        " Param3: " + SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value?.ToString() +
                                        " Param7: " + SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value?.ToString() +
                                        " Result: " + iTotal.ToString());
                        }
                    }
                }
                else if (SAMASTER.ALLOC_METHOD == "A")
                {
                    // For "A" stock without type "U", batch and location quantities are adjusted
                    // independently: BLSum entries update only SABATCH and LSum entries update
                    // only SASTKLOC.
                    if (bDoCredit)
                    {
                        // Under SO_COST "F", every BLSum entry gets its own SABATCH update with
                        // its quantity, sign unchanged, in all three positions.
                        if (SYSCONT.SO_COST == "F")
                        { // Batch(positive) & Locns(LifoFifo) are sorted in same sequence for - qty
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10013.00");
                            // The cursor and count are reset here because this branch walks the
                            // list with a plain for loop, with no grouping.
                            c = BLSum.Count;
                            s = 0;                            
                            for (; s < c; s++)
                            {
                                // We do SABATCH and SASTKLOC now
                                dcAbsLocQty = ((Batch_Locn_Summary)BLSum[s]).QUANTITY;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value = ((Batch_Locn_Summary)BLSum[s]).BATCH;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = dcAbsLocQty;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = dcAbsLocQty;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = dcAbsLocQty;
                                iTotal = SqlCommandSABATCHSaCreditUpdate.ExecuteNonQuery();
                                dataClass.logTrace.WriteVersbose(
                                    "MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10013.01: " +
                                        SqlCommandSABATCHSaCreditUpdate.CommandText +
                                            " Param1: " + SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value?.ToString() +
                                            " Param2: " + SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value?.ToString() +
                                            " Param3: " + SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value?.ToString() +
                                            " Param7: " + SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value?.ToString() +
                                            " Result: " + iTotal.ToString());
                            }
                        }
                        // There is no allocation of qty from Locns to Batch or vice versa for Avg-Batch 
                        // as this is a duplicated record and not subTotalled in SABATCH
                        c = LSum.Count;
                        // The location pass uses LSum, with the batch parameter set to an empty
                        // string and one update per entry carrying the entry's quantity.
                        s = 0;
                        for (; s < c; s++)
                        {
                            SqlCommandSASTKLOCAdjustStock.Parameters[0].Value =
                                ((Batch_Locn_Summary)LSum[s]).QUANTITY;
                            SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = "";
                            SqlCommandSASTKLOCAdjustStock.Parameters[4].Value =
                                ((Batch_Locn_Summary)LSum[s]).LOCATION;
                            iTotal = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose(
                                "MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10013.02: " +
                                    SqlCommandSASTKLOCAdjustStock.CommandText +
                                         " Param1: " + SqlCommandSASTKLOCAdjustStock.Parameters[0].Value?.ToString() +
                                         " Param4: " + SqlCommandSASTKLOCAdjustStock.Parameters[3].Value?.ToString() +
                                         " Param5: " + SqlCommandSASTKLOCAdjustStock.Parameters[4].Value?.ToString() +
                                         " Result: " + iTotal.ToString());
                        } // Next s
                    }
                }
            } // bDoCredit || (SAMASTER.ALLOC_METHOD == "P")

            // Average cost is recalculated only for posted credit lines, the same lines whose
            // master buffer is saved below.
            if ((bDoCredit && !bStockLineNoUpdate))
            {
                // The old costs and on-hand are captured before the calculation so that the
                // cost-change log and the SACSTCHG row can show the before and after values.
                decimal dcOldAverageCost = SAMASTER.AVERAGE_COST;
                decimal dcOldLastCost = SAMASTER.LAST_COST;
                decimal dcOHForCostChange = SAMASTER.ON_HAND;
                // The adjustment starts at zero for each line and is filled by reference in the
                // average-cost calculation.
                uiCNSAC_C_Adj = (decimal)0.00;
                decimal dcUnitCost;
                // bDoCredit guarantees a non-zero quantity here; a cost of 30 over quantity 3
                // gives 10, and a cost and quantity with the same sign give a positive unit cost.
                dcUnitCost = dcIncupdatCost / ARDETAIL.QUANTITY;
                // Standard-cost "Q" items using method "A" keep the current average cost as their
                // unit cost.
                if (SYSCONT_SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
                    dcUnitCost = SAMASTER.AVERAGE_COST;
                // The calculation gets the absolute quantity, and SYSCONT and SAMASTER are passed
                // by reference; AVERAGE_COST and LAST_COST read from SAMASTER afterwards are taken
                // as the new values.
                NexSAC.CALC_NEW_STOCK_AVG_COST(Math.Abs(ARDETAIL.QUANTITY), dcUnitCost,
                    ref uiCNSAC_C_Adj, ref SYSCONT, ref SAMASTER);
                Write_Cost_Change(dcOldAverageCost, SAMASTER.AVERAGE_COST, dcOldLastCost,
                    SAMASTER.LAST_COST, false);

                // The cost-change row is written only when SAVE_COST_CHANGE is set.
                if (SAVE_COST_CHANGE)
                {
                    // The transaction type is "SI" for invoices and "SC" otherwise; quantity and
                    // cost are stored as absolute values beside the on-hand figure from before the
                    // calculation.
                    SACSTCHG.TRAN_TYPE = bInvoice ? "SI" : "SC";
                    SACSTCHG.CHG_TYPE = "I";
                    SACSTCHG.TRAN_NO = ARDETAIL.TRAN_NO.TrimEnd();
                    SACSTCHG.LINE_NO = ARDETAIL.LINE_NO;

                    SACSTCHG.ON_HAND = dcOHForCostChange;
                    SACSTCHG.QUANTITY = Math.Abs(ARDETAIL.QUANTITY);
                    SACSTCHG.COST = Math.Abs(dcIncupdatCost);
                    if (SACSTCHG.RECNUM.Equals(0))
                        SACSTCHG.EDIT_STATUS = 11; // CodeLib.EditStatusIndex.NEW;
                    SACSTCHG.Save();
                }

                // There can / will be an element of rounding between SAEXTDET and ARDETAIL
                dcIncupdatCost = DecimalEx.Round(dcIncupdatCost, 4);
                // After rounding to four places, any difference from the line cost goes into the
                // header total and the line. A line cost of 15.0000 recalculated as 15.0050 raises
                // ARTRANS.COST by 0.0050 and sets ARDETAIL.COST to 15.0050; the header is adjusted
                // first because the difference uses the old line cost.
                if (!dcIncupdatCost.Equals(ARDETAIL.COST))
                {
                    // Force update of ARTRANS.COST
                    ARTRANS.COST += dcIncupdatCost - ARDETAIL.COST;
                    ARTRANS.Save();
                    ARDETAIL.COST = dcIncupdatCost;
                    ARDETAIL.Save();
                }
                // dcRoundedCost is assigned only in this block; all other lines use the value the
                // field already holds for the cost figures below.
                dcRoundedCost = DecimalEx.Round(dcIncupdatCost, 4);
                dcRoundedCost2 = DecimalEx.Round(dcIncupdatCost);
            }

            // dcRebate holds the signed line quantity, not a rebate; it feeds the @Qty and @QtyY
            // parameters.
            dcRebate = ARDETAIL.QUANTITY * iSign;
            // Cost is net of dcRebateAmount and signed: rounded cost 50, rebate 5 and iSign -1
            // give -45.
            dcCost = (dcRoundedCost - dcRebateAmount) * iSign;
            decimal dcRebates = dcRebateAmount * iSign;

            // SALES Is in Local Currency & Both SAMASTER & SADETAIL calcs are done in Local Currency
            dcLocalAmount = DecimalEx.Round((ARDETAIL.GROSS - ARDETAIL.DISCOUNT) / ARTRANS.INVOICE_RATE);
            // Sales are the gross less discount, divided by the invoice rate and rounded, so 120
            // gross, 20 discount and rate 2 give 50. This overwrites any per-entry value left in
            // dcLocalAmount by the "P" loop, and dcValue is its signed form.
            decimal dcValue = dcLocalAmount * iSign;

            // The history fields hold unsigned figures, unlike the signed values posted to the
            // master.
            IU_MT_HIST_CST = dcRoundedCost - dcRebateAmount;
            IU_MT_HIST_RBT = dcRebateAmount;
            IU_MT_HIST_SLS = dcLocalAmount;

            // New masters and posted credits go through the buffer, matching the cases whose
            // quantity was added in memory above. Every other line updates the current database
            // row with SQL, so its buffer totals are not written.
            if ((SAMASTER.RECNUM == 0) || (bDoCredit && !bStockLineNoUpdate))
            {
                // The current or future split uses the IU_SAMASTER_FUT decision made for the
                // master earlier.
                if (!IU_SAMASTER_FUT)
                {
                    SAMASTER.MTD_COST = SAMASTER.MTD_COST + dcCost;
                    SAMASTER.YTD_COST = SAMASTER.YTD_COST + dcCost;

                    SAMASTER.MTD_REBATE = SAMASTER.MTD_REBATE + dcRebates;
                    SAMASTER.YTD_REBATE = SAMASTER.YTD_REBATE + dcRebates;

                    SAMASTER.MTD_VALUE = SAMASTER.MTD_VALUE + dcValue;
                    SAMASTER.YTD_VALUE = SAMASTER.YTD_VALUE + dcValue;
                }
                else
                {
                    // Each future column is updated only when it exists in SAMASTER.
                    if (SAMASTER.Ordinal("FUT_COST") != -1)
                        SAMASTER[SAMASTER.Ordinal("FUT_COST")] =
                            Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_COST")]) + dcCost;
                    if (SAMASTER.Ordinal("FUT_REBATE") != -1)
                        SAMASTER[SAMASTER.Ordinal("FUT_REBATE")] =
                            Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_REBATE")]) + dcRebates;
                    if (SAMASTER.Ordinal("FUT_VALUE") != -1)
                        SAMASTER[SAMASTER.Ordinal("FUT_VALUE")] =
                            Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_VALUE")]) + dcValue;
                }
                // Save writes the new or updated master, including the quantity and last-sold
                // changes made earlier.
                SAMASTER.Save();
            }
            else
            {
                // The increments are added by the database to the row's stored values, not to the
                // in-memory buffer.
                DbCommand.CommandType = CommandType.Text;
                // With calendar periods, the future columns are tried first, guarded by a period
                // mismatch, and the MTD/YTD update serves as the fallback.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    // iTotal is reset so the fallback test below never sees a count left from the
                    // batch or location updates.
                    iTotal = 0;
                    if (IU_SAMASTER_FUT)
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAMASTER SET ");
                        sSQLUpdate.Append("[FUT_VALUE] = [FUT_VALUE] + @Sales, [FUT_COST] = [FUT_COST] + @Cost, [FUT_REBATE] = [FUT_REBATE] + @Rebate ");
                        // Stock-line-no-update lines skip quantity and last-sold in this statement
                        // and in each UPDATE below.
                        if (!bStockLineNoUpdate)
                            sSQLUpdate.Append(", [FUT_QTY] = [FUT_QTY] + @Qty, [LAST_SOLD] = @LastSaleDate ");
                        sSQLUpdate.Append("WHERE [WAREHOUSE] = @Warehouse AND [CODE] = @StockCode ");
                        // The future update applies only while the row's YEAR_PERIOD differs from
                        // the transaction period; if they match, no row changes and the MTD/YTD
                        // update below takes the posting.
                        sSQLUpdate.Append("AND NOT([YEAR_PERIOD] = @TranPeriod)");
                        DbCommand.CommandText = sSQLUpdate.ToString();
                        DbCommand.Parameters.Clear();
                        DbCommand.Parameters.AddWithValue("@Sales", dcValue);
                        DbCommand.Parameters.AddWithValue("@Cost", dcCost);
                        DbCommand.Parameters.AddWithValue("@Rebate", dcRebates);
                        if (!bStockLineNoUpdate)
                        {
                            DbCommand.Parameters.AddWithValue("@Qty", dcRebate);
                            DbCommand.Parameters.AddWithValue("@LastSaleDate", ARTRANS.DATE_RAISED);
                        }
                        DbCommand.Parameters.AddWithValue("@Warehouse", ARDETAIL.WAREHOUSE);
                        DbCommand.Parameters.AddWithValue("@StockCode", ARDETAIL.ITEM);
                        // The period key is passed as an int, so year 7 and period 3 give 703.
                        DbCommand.Parameters.AddWithValue("@TranPeriod", (int)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED));
                        DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                        DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                        iTotal = DbCommand.ExecuteNonQuery();
                        // The statement and its parameter values are logged only above debug level
                        // 2; null values appear as empty strings.
                        if (dataClass.iDebugLevel > 2)
                        {
                            string sParams = " - Params: ";
                            foreach (SqlParameter dP in DbCommand.Parameters)
                            {
                                sParams = sParams + dP.Value?.ToString() + "|";
                            }
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10001: " +
                                DbCommand.CommandText + sParams + " Result: " + iTotal.ToString());
                        }
                    }
                    // MTD/YTD is updated when the line is not future, or when the future update
                    // changed no rows; in that case the update is limited to rows whose
                    // YEAR_PERIOD matches the transaction period.
                    if (!IU_SAMASTER_FUT || (IU_SAMASTER_FUT && (iTotal == 0)))
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAMASTER SET ");
                        sSQLUpdate.Append("[MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, [MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                        sSQLUpdate.Append("[YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, [YTD_REBATE] = [YTD_REBATE] + @RebateY ");
                        if (!bStockLineNoUpdate)
                            sSQLUpdate.Append(", [MTD_QTY] = [MTD_QTY] + @Qty, [YTD_QTY] = [YTD_QTY] + @QtyY, [LAST_SOLD] = @LastSaleDate ");
                        sSQLUpdate.Append("WHERE [WAREHOUSE] = @Warehouse AND [CODE] = @StockCode ");
                        if (IU_SAMASTER_FUT)
                            sSQLUpdate.Append("AND [YEAR_PERIOD] = @TranPeriod");
                        DbCommand.CommandText = sSQLUpdate.ToString();
                        DbCommand.Parameters.Clear();
                        DbCommand.Parameters.AddWithValue("@Sales", dcValue);
                        DbCommand.Parameters.AddWithValue("@Cost", dcCost);
                        DbCommand.Parameters.AddWithValue("@Rebate", dcRebates);
                        DbCommand.Parameters.AddWithValue("@SalesY", dcValue);
                        DbCommand.Parameters.AddWithValue("@CostY", dcCost);
                        DbCommand.Parameters.AddWithValue("@RebateY", dcRebates);
                        if (!bStockLineNoUpdate)
                        {
                            DbCommand.Parameters.AddWithValue("@Qty", dcRebate);
                            DbCommand.Parameters.AddWithValue("@QtyY", dcRebate);
                            DbCommand.Parameters.AddWithValue("@LastSaleDate", ARTRANS.DATE_RAISED);
                        }
                        DbCommand.Parameters.AddWithValue("@Warehouse", ARDETAIL.WAREHOUSE);
                        DbCommand.Parameters.AddWithValue("@StockCode", ARDETAIL.ITEM);
                        if (IU_SAMASTER_FUT)
                            DbCommand.Parameters.AddWithValue("@TranPeriod", (int)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED));
                        DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                        DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                        iTotal = DbCommand.ExecuteNonQuery();
                        if (dataClass.iDebugLevel > 2)
                        {
                            string sParams = " - Params: ";
                            foreach (SqlParameter dP in DbCommand.Parameters)
                            {
                                sParams = sParams + dP.Value?.ToString() + "|";
                            }
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10002: " +
                                DbCommand.CommandText + sParams + " Result: " + iTotal.ToString());
                        }
                    }
                }
                else
                {
                    if (bStockLineNoUpdate)
                    {
                        // Without calendar periods, each SQL text is built once and cached in a
                        // field, with an empty string meaning it has not been built yet.
                        if (SQLUpdateSAMASTERCostsSales == "")
                        {
                            sSQLUpdate.Length = 0;
                            sSQLUpdate.Append("UPDATE SAMASTER SET ");
                            sSQLUpdate.Append("[MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, [MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                            sSQLUpdate.Append("[YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, [YTD_REBATE] = [YTD_REBATE] + @RebateY ");
                            sSQLUpdate.Append("WHERE [WAREHOUSE] = @Warehouse AND [CODE] = @StockCode");
                            SQLUpdateSAMASTERCostsSales = sSQLUpdate.ToString();
                        }
                        DbCommand.CommandText = SQLUpdateSAMASTERCostsSales;
                        DbCommand.Parameters.Clear();
                    }
                    else
                    {
                        // The cached text for full lines also adds quantity and sets the last-sold
                        // date.
                        if (SQLUpdateSAMASTERQtysCostsSales == "")
                        {
                            sSQLUpdate.Length = 0;
                            sSQLUpdate.Append("UPDATE SAMASTER SET ");
                            sSQLUpdate.Append("[MTD_QTY] = [MTD_QTY] + @Qty, [MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, [MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                            sSQLUpdate.Append("[YTD_QTY] = [YTD_QTY] + @QtyY, [YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, [YTD_REBATE] = [YTD_REBATE] + @RebateY, ");
                            sSQLUpdate.Append("[LAST_SOLD] = @LastSaleDate WHERE [WAREHOUSE] = @Warehouse AND [CODE] = @StockCode");
                            SQLUpdateSAMASTERQtysCostsSales = sSQLUpdate.ToString();
                        }
                        DbCommand.CommandText = SQLUpdateSAMASTERQtysCostsSales;
                        DbCommand.Parameters.Clear();
                        // The parameters are named, so SqlClient binds them by name and the order
                        // they are added in does not have to follow the SQL text.
                        DbCommand.Parameters.AddWithValue("@Qty", dcRebate);
                    }
                    DbCommand.Parameters.AddWithValue("@Sales", dcValue);
                    DbCommand.Parameters.AddWithValue("@Cost", dcCost);
                    DbCommand.Parameters.AddWithValue("@Rebate", dcRebates);
                    if (!bStockLineNoUpdate)
                    {
                        DbCommand.Parameters.AddWithValue("@QtyY", dcRebate);
                    }
                    DbCommand.Parameters.AddWithValue("@SalesY", dcValue);
                    DbCommand.Parameters.AddWithValue("@CostY", dcCost);
                    DbCommand.Parameters.AddWithValue("@RebateY", dcRebates);
                    if (!bStockLineNoUpdate)
                    {
                        DbCommand.Parameters.AddWithValue("@LastSaleDate", ARTRANS.DATE_RAISED);
                    }
                    DbCommand.Parameters.AddWithValue("@Warehouse", ARDETAIL.WAREHOUSE);
                    DbCommand.Parameters.AddWithValue("@StockCode", ARDETAIL.ITEM);

                    DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                    DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                    // The affected-row count is used only for logging; if no master row matches,
                    // the update changes nothing and the method still returns normally.
                    iTotal = DbCommand.ExecuteNonQuery();
                    if (dataClass.iDebugLevel > 2)
                    {
                        string sParams = " - Params: ";
                        foreach (SqlParameter dP in DbCommand.Parameters)
                        {
                            sParams = sParams + dP.Value?.ToString() + "|";
                        }
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10000: " +
                            DbCommand.CommandText + sParams + " Result: " + iTotal.ToString());
                    }
                }
            }
        }
    }
}
