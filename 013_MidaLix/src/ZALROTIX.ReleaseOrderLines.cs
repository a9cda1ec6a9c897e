/*
 * Releases a sales order onto an invoice. ValidOrderNumber normalises the order number and marks
 * the SOHEADER row ACTIVE, then rejects the order on status, hold, partial-release or debtor
 * rules. ValidSAAndDRPeriod and SetDefaultReleaseSelectionCriteria decide whether the invoice
 * falls in a future period. LoadControlFileSettings caches control values, notably SEL_STATUS, and
 * InitialiseReleaseVariables zeroes the per-order totals and flags. ReleaseOrderLines then walks
 * the order's SODETAIL lines and releases those at SEL_STATUS, using shared class fields to carry
 * status, costs and the running invoice line number between helper calls. The small Is* methods
 * classify a line by item code or L_TYPE and drive many of its branches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.InteropServices;

 
namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Walks the order's SODETAIL lines in key order. Lines at SEL_STATUS are released onto
        /// invoice sInvoiceNumber; lines at any other status only update MORE_LINES_TO_RELEASE.
        /// Results accumulate in class fields such as ORDER_VALUE_RELEASED and
        /// STOCK_LINES_RELEASED, so InitialiseReleaseVariables should have reset them for this
        /// order. SEL_STATUS is set by LoadControlFileSettings.
        /// </summary>
        internal void ReleaseOrderLines(string sOrderNumber, string sInvoiceNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderLines - LogPoint: 50000");

            decimal dLineNo;
            decimal dLineNoX;
            decimal dTaxLineNo;
            decimal dStartLine;
            int iStatus;
            string sWarehouse;
            string sItemCode;
            string sLType;
            decimal dLineCost;
            decimal dOrigCost;

            dLineNoX = 0;
            dTaxLineNo = 0;

            // After Clear only ORDER_NO is set, so the first GT search on key 1 starts from this
            // order number.
            SODETAIL.Clear();
            SODETAIL.ORDER_NO = sOrderNumber;

			// ======================================
			// Read valid SODETAIL Lines for release. 
			// ======================================
            while (true)
            {
                // Each pass asks for the next record after the buffer's current key. FOUND is then
                // narrowed to records of this order, so the loop ends at the first record of
                // another order or when no record is found.
                SODETAIL.Find(ref FOUND, GT, 1);
                if (FOUND)
                {
                    FOUND = SODETAIL.ORDER_NO.Equals(sOrderNumber);
                }

                if (FOUND == false)
                {
                    break;
                }

                dLineNo = SODETAIL.LINE_NO;

                // These values are copied before any helper runs. Later checks and the cost fields
                // therefore use the line as it was read, not as UpdateSodetail or Reread leave it.
                iStatus = (int) SODETAIL.STATUS;
                sWarehouse = SODETAIL.WAREHOUSE;
                sItemCode = SODETAIL.ITEM;
                sLType = SODETAIL.L_TYPE;
                dLineCost = SODETAIL.COST;
                dOrigCost = SODETAIL.ORIG_COST;

                // Only lines at SEL_STATUS (1, or 4 when picking is on) are released; other lines
                // only influence MORE_LINES_TO_RELEASE.
                if (iStatus == SEL_STATUS)
                {
                    if (!IsComment(sItemCode) && !IsComponentLine(sLType))
                    {
                        // ====================================================================================
                        // To ensure sysdttax records match up, will delete the old sysdttax records for document
                        // ====================================================================================
                        dTaxLineNo = decimal.Truncate(dLineNoX) + 1;

                        try
                        {
                            // Tax index numbers 1 to 6 are tried, and a missing record is simply
                            // skipped.
                            for (int tz = 1; tz < 7; tz++)
                            {
                                SYSDTTAX.Clear();
                                SYSDTTAX.TRAN_TYPE = "DI";
                                SYSDTTAX.CODE = sInvoiceNumber;
                                SYSDTTAX.LINE = dTaxLineNo;
                                SYSDTTAX.TAX_INDEX_NO = tz;

                                SYSDTTAX.Find(ref FOUND, EQ, 1);
                                if (FOUND)
                                {
                                    // The found record is reread before Delete and unlocked
                                    // afterwards, the same Reread, change, Unlock pattern used for
                                    // SODETAIL below.
                                    SYSDTTAX.Reread();
                                    SYSDTTAX.Delete();
                                    SYSDTTAX.Unlock();
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            // A failure while deleting tax rows is logged and passed to
                            // TranUpdateException; this catch does not rethrow it.
                            dataClass.logTrace.WriteException(Ex);
                            TranUpdateException("", false);
                        }
                        // ====================================================================================
                    }

                    // ===============================
                    // Release Sales Order Line
                    // ===============================
                    try
                    {
                        // Per-line shared fields are reset here so nothing from the previous line
                        // carries over. SODETAIL_STATUS starts as the line's current status. It is
                        // the value tested against 6 and 9 below and written back to
                        // SODETAIL.STATUS.
                        dStartLine = 0;
                        roCNSAC_C_Adj = 0;
                        SODETAIL_STATUS = SODETAIL.STATUS;
                        RELEASE_COUNT = 0;
                        UPDATE_LINE_COST = "N";
                        DELETE_SOBAKORD = false;
                        ZERO_SYSDTTAX = false;
                        
                        // Freight, other and comment lines never set the flag. Any other line with
                        // a nonzero BO_QTY sets it, because its remainder stays on the order.
                        if (!IsFreight(sItemCode) && !IsOther(sItemCode) && !IsComment(sItemCode))
                        {
                            if (SODETAIL.BO_QTY != 0)
                            {
                                MORE_LINES_TO_RELEASE = true;
                            }
                        }
                        
                        // Slash items and component lines skip the stock master lookup and cost
                        // routing, with SAMASTER and SYSDESC cleared instead. /C, /F and /O also
                        // skip UpdateDependencies, while other slash codes such as /M, and
                        // component lines, still call it.
                        if (IsSlashItem(sItemCode) || IsComponentLine(sLType))
                        {
                            SAMASTER.Clear();               // Clear out the SAMASTER Record
                            SYSDESC.Clear();
                            // ==================================================
                            // Call the function to update the misc on the order
                            // ==================================================
                            if (!sItemCode.Equals("/C") && !sItemCode.Equals("/F") && !sItemCode.Equals("/O"))
                            {
                                UpdateDependencies();
                            }
                        }
                        else
                        {
                            // When no stock master is found, a cleared buffer keyed by warehouse
                            // and code stands in. The TYPE, ALLOC_METHOD and STATUS reads below
                            // then do not see the previous line's record.
                            if (!FindSamaster(sWarehouse, sItemCode))
                            {
                                SAMASTER.Clear();
                                SAMASTER.WAREHOUSE = sWarehouse;
                                SAMASTER.CODE = sItemCode;
                            }

                            // For items not of type N, this block chooses how batch and lot data
                            // is gathered. UPDATE_LINE_COST ends as Y only when L_TYPE is not R
                            // and SO-REL-CUR-COST is Y, so an R line always stays N.
                            if (SAMASTER.TYPE != "N")
                            {
                                if (!sLType.Equals("R"))
                                    UPDATE_LINE_COST = "Y";
                                else
                                    UPDATE_LINE_COST = "N";

                                if (!SYSVARS_RELEASE_AT_CURRENT_COST.Equals("Y"))
                                    UPDATE_LINE_COST = "N";

                                // Items not allocated by method A, and all type U items, use the
                                // FIFO/batched per-line call when keeping the line cost and the
                                // summary call when recosting. Method A items that are not type U
                                // fall to the next branch, whose test is then always true.
                                if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U")
                                {
                                    if (UPDATE_LINE_COST == "N")
                                    {
                                        GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO + " - LogPoint: 10000");
                                    }
                                    else
                                    {
                                        GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, SAMASTER.ALLOC_METHOD, false);
                                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO + " - LogPoint: 10001");
                                    }
                                }
                                else if (SAMASTER.ALLOC_METHOD == "A")
                                {
                                    // For method A items the FIFO-based call happens only when
                                    // SYSCONT.SO_COST is F. GET_L_ONLY_SUMM_FOR_AUTO_ITEM runs
                                    // either way.
                                    if (SYSCONT.SO_COST == "F")
                                    {
                                        if (UPDATE_LINE_COST == "N")
                                        {
                                            GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO + " - LogPoint: 10002");
                                        }
                                        else
                                        {
                                            GET_B_SUMM_FOR_AUTO_FIFO_ITEM("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, SAMASTER.ALLOC_METHOD, false);
                                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO + " - LogPoint: 10003");
                                        }
                                    }
                                    GET_L_ONLY_SUMM_FOR_AUTO_ITEM("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, false);
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO + " - LogPoint: 10004");
                                }
                            }

                            // ==========================================
                            // Set SSTAT record to default value if none
                            // ==========================================
                            if (!FindStockStatus(SAMASTER.STATUS))
                            {
                                SYSDESC.Clear();
                                SYSDESC.RECORD_TYPE = "SSTAT";
                                SYSDESC.CODE = SAMASTER.STATUS;
                            }

                            // ==================================================
                            // Call the function to update the misc on the order
                            // ==================================================
                            UpdateDependencies();

                            //Reread the resourced SAMASTER to ensure the latest has been applied for the next data gathering cycle
                            if (SAMASTER.RECNUM != 0 && SODETAIL.QUANTITY != 0)
                            {
                                SAMASTER.Reread();
                            }
                        }

                        // Tax records are backed up for non-comment, non-component lines before
                        // UpdateSodetail changes the line. This is the same set of lines whose
                        // invoice tax rows were deleted above.
                        if(!IsComment(sItemCode) && !IsComponentLine(sLType))
                            BackupSysdttaxRecords();

                        // dStartLine starts at 0 for each line and is passed by reference here and
                        // again to UpdateSamaster, so whatever UpdateSodetail leaves in it reaches
                        // that later call.
                        UpdateSodetail(ref dStartLine);

                        // Lines whose status after UpdateSodetail is 9 take the short path below.
                        // No invoice line number is used and no ARDETAIL or ARTRANS work is done;
                        // only status, release count, L_SRL and tax are written back.
                        if (SODETAIL_STATUS != 9)
                        {
                            if (IsComponentLine(sLType))
                                dLineNoX = dLineNoX + new decimal(0.01);
                            else
                                dLineNoX = decimal.Truncate(dLineNoX) + 1;

                            // When the line will be recosted, THIS_LINE_COST_CALC is zeroed before
                            // MoveExtdetLines. This way no earlier line's figure survives into the
                            // THIS_LINE_COST copy further down.
                            if ((!IsSlashItem(sItemCode)) && (!IsComponentLine(sLType)))
                            {
                                if (!SAMASTER.TYPE.Equals("N"))
                                {
                                    if (UPDATE_LINE_COST == "Y")
                                        THIS_LINE_COST_CALC = 0;
                                }

                            }

                            MoveExtdetLines(sInvoiceNumber, dLineNoX);

                            // THIS_LINE_COST starts from the cost read at the top of the loop.
                            // ORIG_COST keeps a nonzero original cost that differs from it,
                            // otherwise the line cost. COST 12.50 with ORIG_COST 10 gives 10;
                            // ORIG_COST 0 or 12.50 gives 12.50.
                            THIS_LINE_COST = dLineCost;

                            if (dOrigCost != 0 && dLineCost != dOrigCost)
                                ORIG_COST = dOrigCost;
                            else
                                ORIG_COST = dLineCost;

                            // Only stock lines of a type other than N update SAEXTDET and
                            // SAMASTER. A recosted line first takes THIS_LINE_COST_CALC as its
                            // cost. A positive BO_QTY then creates a SOBAKORD row unless the
                            // status is 6.
                            if ((!IsSlashItem(sItemCode)) && (!IsComponentLine(sLType)))
                            {
                                if (!SAMASTER.TYPE.Equals("N"))
                                {
                                    if (UPDATE_LINE_COST.Equals("Y"))
                                        THIS_LINE_COST = THIS_LINE_COST_CALC;

                                    UpdateSaextdet(sInvoiceNumber, dLineNoX);

                                    UpdateSamaster(sInvoiceNumber, dLineNoX, ref dStartLine);

                                    if (SODETAIL_STATUS != 6 && SODETAIL.BO_QTY > 0)
                                        CreateSobakord();
                                }
                            }

                            // ============================================
                            // Delete sobakord record no matter the pickling
                            // ============================================
                            if (DELETE_SOBAKORD)
                            {
                                // The delete targets the order and line held in the SODETAIL
                                // buffer rather than the method parameters.
                                dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                            }

                            // CreateArdetail writes the invoice detail at dLineNoX for every line
                            // that reaches this path, slash and component lines included.
                            CreateArdetail(sInvoiceNumber, dLineNoX);

                            // Three write-backs follow. Back-ordered misc or stock lines are
                            // turned into the remaining back order. Other back-ordered lines, and
                            // lines with no back order, only get status, release count, L_SRL and
                            // tax updated. Each branch rereads SODETAIL before setting fields and
                            // saving.
                            if (SODETAIL.BO_QTY != 0)
                            {
                                if (IsMisc(sItemCode) || (!IsSlashItem(sItemCode) && !IsComponentLine(sLType) && !SAMASTER.TYPE.Equals("N")))
                                {
                                    // Released value counts only for debtors who take back orders
                                    // and lines not at status 6, while volume and weight always
                                    // count. All three are read from the buffer before the reread
                                    // below.
                                    if (ARMASTER.TAKES_BO.Equals("Y") && SODETAIL_STATUS != 6)
                                        ORDER_VALUE_RELEASED += SODETAIL.EXTENSION;

                                    ORDER_VOLUME_RELEASED += SODETAIL.VOLUME;
                                    ORDER_WEIGHT_RELEASED += SODETAIL.WEIGHT;

                                    SODETAIL.Reread();
                                    SODETAIL.STATUS = SODETAIL_STATUS;
                                    SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

                                    if (SODETAIL.L_SRL == "Y")
                                    {
                                        SODETAIL.L_SRL = "";
                                    }

                                    // The remaining line keeps no money values. Its order quantity
                                    // becomes the back-ordered quantity and the customer
                                    // quantities drop by what shipped: CUST_ORD_QTY 10 with
                                    // CUST_SHIP_QTY 6 leaves 4 ordered and 0 shipped.
                                    SODETAIL.GROSS = 0;
                                    SODETAIL.DISCOUNT = 0;
                                    SODETAIL.TAX = 0;
                                    SODETAIL.EXTENSION = 0;

                                    // Update the order qty with the back order qty.
                                    SODETAIL.ORD_QTY = SODETAIL.BO_QTY;
                                    SODETAIL.QUANTITY = 0;
                                    SODETAIL.CUST_ORD_QTY = (SODETAIL.CUST_ORD_QTY - SODETAIL.CUST_SHIP_QTY);
                                    SODETAIL.CUST_SHIP_QTY = 0;

                                    SODETAIL.Save();
                                    // Setting ZERO_SYSDTTAX here makes ZeroSysdttax_CL run for
                                    // this order line once the write-back is done.
                                    ZERO_SYSDTTAX = true;
                                }
                                else
                                {
                                    SODETAIL.Reread();
                                    SODETAIL.STATUS = SODETAIL_STATUS;
                                    SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

                                    if (SODETAIL.L_SRL.Equals("Y"))
                                    {
                                        SODETAIL.L_SRL = "";
                                    }

                                    // TAX is zeroed here only when ZERO_SYSDTTAX is already true
                                    // for this line, since this branch does not set it itself.
                                    if (ZERO_SYSDTTAX)
                                        SODETAIL.TAX = 0;

                                    SODETAIL.Save();
                                }
                            }
                            else
                            {
                                SODETAIL.Reread();
                                SODETAIL.STATUS = SODETAIL_STATUS;
                                SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

                                if (SODETAIL.L_SRL.Equals("Y"))
                                {
                                    SODETAIL.L_SRL = "";
                                }

                                if (ZERO_SYSDTTAX)
                                    SODETAIL.TAX = 0;

                                SODETAIL.Save();
                            }

                            // ARTRANS is updated for every non-component line that was not at
                            // status 9.
                            if (!IsComponentLine(sLType))
                                UpdateArtrans();

                            // STOCK_LINES_RELEASED turns true once any non-comment, non-freight,
                            // non-other line leaves ARDETAIL with a nonzero quantity. Nothing in
                            // this loop clears it again.
                            if (!IsComment(sItemCode) && !IsFreight(sItemCode) && !IsOther(sItemCode))
                            {
                                if (ARDETAIL.QUANTITY != 0)
                                    STOCK_LINES_RELEASED = true;
                            }
                        }
                        else
                        {
                            // ============================================
                            // Delete sobakord record no matter the pickling
                            // ============================================
                            if (DELETE_SOBAKORD)
                            {
                                dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                            }

                            // Status-9 lines still get the status and release count written back,
                            // so the record shows the outcome of UpdateSodetail.
                            SODETAIL.Reread();
                            SODETAIL.STATUS = SODETAIL_STATUS;
                            SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

                            if (SODETAIL.L_SRL.Equals("Y"))
                            {
                                SODETAIL.L_SRL = "";
                            }
                            if (ZERO_SYSDTTAX)
                                SODETAIL.TAX = 0;

                            SODETAIL.Save();
                        }

                        if (ZERO_SYSDTTAX)
                        {
                            SOHEADER.Reread(); //called to charge timestamp before passing SOHEADER.TIMESTAMP
                            // Clears the SO tax rows of the same order line whose SODETAIL TAX was
                            // zeroed above.
                            ZeroSysdttax_CL("SO", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                        }

                        // SODETAIL is unlocked after every write to the line, including the Reread
                        // and Save above.
                        SODETAIL.Unlock();

                    }
                    catch (Exception Ex)
                    {
                        // Zeroing the adjustment means a failed line never triggers the negative
                        // stock adjustment below.
                        roCNSAC_C_Adj = 0;
                        dataClass.logTrace.WriteException(Ex);
                        // StackTrace(Ex, true) captures the exception's own trace with file data,
                        // so frame 0 is the method where it was thrown. Its line number is 0 when
                        // no symbol file is available.
                        System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(Ex, true);
                        try
                        {
                            // A second exception is thrown and caught at once so that its message,
                            // with order, order line, invoice and invoice line numbers, reaches
                            // the trace log through WriteException.
                            throw new Exception("ZALROTIX.ReleaseOrderLine: Ex1:  OrdNo: " + sOrderNumber.TrimEnd() + " OrdLn: " + dLineNo + " InvNo: " + sInvoiceNumber.TrimEnd() + " InvLn: " + dLineNoX);

                        }
                        catch (Exception Ex1)
                        {
                            dataClass.logTrace.WriteException(Ex1);

                        }
                        // The failure is then passed on with the original message, the throwing
                        // method and its line. The flag here is true, unlike the false passed for
                        // a tax-delete failure.
                        ReleaseOrderLineUpdateException("ZALROTIX.ReleaseOrderLine: Ex: " + Ex.Message + " Method = " + st.GetFrame(0).GetMethod().Name + " Line No:" + st.GetFrame(0).GetFileLineNumber(), true);
                    }
                    // The adjustment is applied only when it rounds to a nonzero cent: 0.004
                    // rounds to 0 and is skipped, while 0.005 rounds away from zero to 0.01 and is
                    // applied. The amount and the record buffers are passed by reference, so the
                    // call may change them.
                    if ((Math.Round(roCNSAC_C_Adj, 2, MidpointRounding.AwayFromZero)) != 0)
                    {
                        int iAuditRecordNo;
                        iAuditRecordNo = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref roCNSAC_C_Adj, SAMASTER.WAREHOUSE, sInvoiceNumber,
                            dLineNoX, ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET,
                            ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT);
                    }
                }
                else
                {
                    // A line at a status other than SEL_STATUS, 6 or 9 is still waiting, for
                    // example a status 1 line when SEL_STATUS is 4. Any such line that is not
                    // freight, other or comment marks that more lines remain.
                    if (iStatus != 6 && iStatus != 9)
                    {
                        if (!IsFreight(sItemCode) && !IsOther(sItemCode) && !IsComment(sItemCode))
                            MORE_LINES_TO_RELEASE = true;
                    }
                }
            }

            //only update this when finished all lines
            FindArtrans(sInvoiceNumber);
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderLines - LogPoint: 59999");
        }

        /// <summary>
        /// Method to check whether a negative stock adjustment is required
        /// </summary>
        /// <param name="CNSAC_C_Adj"></param>
        /// <param name="SYSCONT"></param>
        /// <param name="SAMASTER"></param>
        /// <returns></returns>
        internal bool CREATE_NEG_STOCK_ADJUSTMENT(decimal CNSAC_C_Adj, Brarara.Syscont SYSCONT, Brarara.Samaster SAMASTER)
        {
            // Returns true only when the adjustment rounds to a nonzero cent, SO_COST is A, the
            // item is not type U and its ALLOC_METHOD is P or A. An amount of 0.004 returns false
            // at once.
            if (Math.Round(CNSAC_C_Adj, 2, MidpointRounding.AwayFromZero) == 0)
                return false;

            if (SYSCONT.SO_COST == "A" && SAMASTER.TYPE != "U")
            {
                if ((SAMASTER.ALLOC_METHOD == "P") || (SAMASTER.ALLOC_METHOD == "A"))
                    return true;
            }         
            
            return false;
        }

        /// <summary>
        /// Load Nexus control file settings
        /// </summary>
        internal void LoadControlFileSettings()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.LoadControlFileSettings - LogPoint: 50000");
            // ==============================================================
            // Read Control File for variables that DO NOT change per order
            // ==============================================================

            SYSCONT_SYSTEM_WIDE_NOS = SYSCONT.SYSTEM_WIDE_NOS;
            // These SYSCONT values are copied once per run. MULTI_WAREHOUSE and
            // SYSCONT_SA_COST_AUDIT become booleans that are true only for the value Y.
            SYSCONT_SO_NO_VALUE = SYSCONT.SO_NO_VALUE;

            SYSCONT_SO_BACK_ORDER = SYSCONT.SO_BACK_ORDER;
            SYSCONT_SO_COST = SYSCONT.SO_COST;
            MULTI_WAREHOUSE = (SYSCONT.SO_MULTI_WHSE == "Y");
            SYSCONT_SO_BACKORDER_YN = SYSCONT.SO_BACKORDER_YN;
            SYSCONT_BRANCH_FOR_PREFIX = SYSCONT.BRANCH_FOR_PREFIX;
            SYSCONT_SO_INVOICE = SYSCONT.SO_INVOICE;

            SYSCONT_SA_COST_AUDIT = (SYSCONT.SA_COST_AUDIT.CompareTo("Y") == 0);

            // SO-REL-CUR-COST feeds UPDATE_LINE_COST in ReleaseOrderLines. A missing sysvar, or a
            // value that StringEx.In does not accept against "YN", becomes N.
            if (FindSysvars("SO-REL-CUR-COST"))
            {
                SYSVARS_RELEASE_AT_CURRENT_COST = SYSVARS.VALUE.Trim();
                if (!StringEx.In(SYSVARS_RELEASE_AT_CURRENT_COST, 1, "YN"))
                {
                    SYSVARS_RELEASE_AT_CURRENT_COST = "N";
                }
            }
            else
            {
                SYSVARS_RELEASE_AT_CURRENT_COST = "N";
            }

            // SO$RELEASE$ZERO$ORDERS is normalised the same way, defaulting to N.
            if (FindSysvars("SO$RELEASE$ZERO$ORDERS"))
            {
                SYSVARS_RELEASE_ZERO = SYSVARS.VALUE.Trim();
                if (!StringEx.In(SYSVARS_RELEASE_ZERO, 1, "YN"))
                {
                    SYSVARS_RELEASE_ZERO = "N";
                }
            }
            else
            {
                SYSVARS_RELEASE_ZERO = "N";
            }

            //This is used for the Fuel Levy Change
            if (FindSysvars("DR_FUEL_LEVY"))
            {
                // decimal.TryParse sets the levy to 0 when the value does not parse, so a bad
                // value and a missing sysvar both give 0.
                decimal.TryParse(SYSVARS.VALUE, out SYSVARS_DR_FUEL_LEVY);
            }
            else
            {
                SYSVARS_DR_FUEL_LEVY = 0;
            }
            // ================================
            // Set what order status to search
            // ================================
            SEL_STATUS = 1;
            // SEL_STATUS is the line status that ReleaseOrderLines releases and that
            // ValidOrderNumber requires of at least one line: 1 when SO_PICK is N, otherwise 4.
            if (SYSCONT.SO_PICK != "N")
                SEL_STATUS = 4;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.LoadControlFileSettings - LogPoint: 59999");
        }

	    /// <summary>
	    /// Set default release values for release
	    /// </summary>
        internal void SetDefaultReleaseSelectionCriteria()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetDefaultReleaseSelectionCriteria - LogPoint: 50000");
            
	        // =================================================
	        // Set Default Values for non user defined variables
	        // =================================================
            ONE_INVOICE = false;
            // MOVE_RATE starts as N, which makes ValidOrderNumber skip its exchange type range
            // check.
            MOVE_RATE = "N";
            FUTURE_PERIOD = false;
            PASSED_DEFER = 0;

            // && binds tighter than ||, so the check runs when DR_ALLOW_FUTURE is Y, or when it is
            // A with PASSED_DEFER 0 and FUTURE_PERIOD false. With the defaults just set, that
            // means A or Y.
            if (PASSED_DEFER == 0 && !FUTURE_PERIOD && SYSCONT.DR_ALLOW_FUTURE == "A" || SYSCONT.DR_ALLOW_FUTURE == "Y")
            {
                // FUTURE_PERIOD takes the result of CheckIfFutureTrans for the AR period, the AR
                // year and today's date.
                if (CheckIfFutureTrans((int)SYSCONT.DR_PERIOD, (int)SYSCONT.DR_FIN_YEAR, DateTime.Now.Date))
                {
                    FUTURE_PERIOD = true;

                }
                else
                {
                    FUTURE_PERIOD = false;
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetDefaultReleaseSelectionCriteria - LogPoint: 59999");
        }

	    /// <summary>
	    /// Method to initialise release variables
	    /// </summary>
        internal void InitialiseReleaseVariables()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.InitialiseReleaseVariables - LogPoint: 50000");
            // Per-order state is reset before any lines are released. ReleaseOrderLines only adds
            // to the ORDER_*_RELEASED totals and only sets STOCK_LINES_RELEASED and
            // MORE_LINES_TO_RELEASE to true, so without this call they would carry over from the
            // previous order.
            START_LINE = 0;
            LAST_STATUS = 6;
            CTN_COUNT = 0;

            ORDER_VALUE_RELEASED = 0;
            ORDER_WEIGHT_RELEASED = 0;
            ORDER_VOLUME_RELEASED = 0;

            STOCK_LINES_RELEASED = false;
            MORE_LINES_TO_RELEASE = false;

            SKIP_TRANS = false;
            UPDATING_INVOICE = false;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.InitialiseReleaseVariables - LogPoint: 59999");
        }

        /// <summary>
        /// Find a Psedo record using a Sql Query
        /// </summary>
        /// <param name="sQuery">The SQL Query to Run</param>
        /// <param name="bInTran">Run In Transaction?</param>
        /// <returns>Found Row Record</returns>
        internal bool FindARecord(string sQuery, bool bInTran)
        {
            // The shared DbCommand is reset for a plain text query. Its parameters are cleared, so
            // sQuery must carry any values inline.
            DbCommand.Parameters.Clear();
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            if (bInTran)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

            SqlDataReader drPseudo = null;

            try
            {
                // Only whether any row exists matters, and no column is read. The reader is closed
                // and disposed on each return path.
                drPseudo = DbCommand.ExecuteReader();

                if (drPseudo.HasRows)
                {
                    drPseudo.Close();
                    drPseudo.Dispose();
                    return true;
                }
            }
            catch (Exception Ex)
            {
                if (drPseudo != null)
                {
                    drPseudo.Close();
                    drPseudo.Dispose();
                }

                dataClass.logTrace.WriteException(Ex);
                // Errors are logged and then rethrown as a new exception that carries the query
                // text and the original message.
                throw new Exception("ZALROTIX.FindARecord: Query: " + sQuery + " Ex: " + Ex.Message);
            }
            if (drPseudo != null)
            {
                drPseudo.Close();
                drPseudo.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Validate the passed Order Number
        /// </summary>
        /// <param name="sOrderNumber"></param>
        /// <returns></returns>
        internal bool ValidOrderNumber(ref string sOrderNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidOrderNumber - LogPoint: 50000");
           
            // The trimmed, upper-cased number is written back through ref, so the caller uses the
            // same form that is checked and locked.
            sOrderNumber = sOrderNumber.TrimEnd().ToUpper();

            if (sOrderNumber.Equals(string.Empty))
            {
                AddError(ref dtErrors, "SOREL400", "Client data error", "Order Number cannot be blank", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order Number is blank");
                return false;
            }

            // The 10-character limit matches the VarChar(10) parameter used by the lock and unlock
            // updates.
            if (sOrderNumber.Length > 10)
            {
                AddError(ref dtErrors, "SOREL401", "Client data error", "Order Number cannot be more than 10 characters in length", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order Number is more than 10 characters in length - " + sOrderNumber);
                return false;
            }

            if (!FindSoheader(sOrderNumber))
            {
                AddError(ref dtErrors, "SOREL402", "Client data error", "Order Number does not exist in Nexus", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order Number does not exist in Nexus - " + sOrderNumber);
                return false;
            }

            // ==============================================
            // Lock Order
            // ==============================================

            try
            {
                SqlParameter[] oParam = new[] { new SqlParameter("@Param", SqlDbType.VarChar, 10) { Value = sOrderNumber } };

                // The update works as a lock: it only changes a row whose ACTIVE is not already Y,
                // so 0 rows means the order is already marked active. This path returns without
                // calling UnlockSoheader, so that flag stays set.
                if (dataClass.ExecuteNonQuery("UPDATE SOHEADER SET [ACTIVE] = 'Y' WHERE [ORDER_NO] = @Param AND [ACTIVE] <> 'Y'", oParam) <= 0)
                {
                    AddError(ref dtErrors, "SOREL403", "Client data error", "Order maybe currently been accessed by another user", "E");
                    TranUpdateException("", false);
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order maybe currently been accessed by another user - " + sOrderNumber);
                    return false;
                }
            }
            catch (Exception Ex)
            {
                // An exception from the lock update is logged and handed to TranUpdateException;
                // this catch does not return.
                dataClass.logTrace.WriteException(Ex);
                TranUpdateException("ZALROTIX.ValidOrderNumber: Ex: " + Ex.Message);
            }

            // Every rejection from here breaks out of the switch to UnlockSoheader, clearing the
            // ACTIVE flag set above. Only the releasable-lines success returns true, with the
            // order still marked active.
            switch ((int)SOHEADER.STATUS)
            {
                case 2: // Is a forward order.
                    AddError(ref dtErrors, "SOREL404", "Client data error", "Forward Order cannot be released", "E");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Forward Order cannot be released - " + sOrderNumber);
                    break;
                case 3: // Is a MO.
                    AddError(ref dtErrors, "SOREL405", "Client data error", "Manufacture Order cannot be released", "E");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Manufacture Order cannot be released - " + sOrderNumber);
                    break;
                case 6: // Is a released order.
                    AddError(ref dtErrors, "SOREL406", "Client data error", "Order already released", "E");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order already released - " + sOrderNumber);
                    break;
                case 7: // Is a BO.
                    AddError(ref dtErrors, "SOREL407", "Client data error", "Back Order cannot be released", "E");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Back Order cannot be released - " + sOrderNumber);
                    break;
                case 9: // Is a cancelled order.
                    AddError(ref dtErrors, "SOREL408", "Client data error", "Cancelled Order cannot be released", "E");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Cancelled Order cannot be released - " + sOrderNumber);
                    break;
                default:
                    // ===============================
                    // Skip Order if Order is ON hold
                    // ===============================
                    if (!RELEASE_ORDER_ON_HOLD)
                    {
                        // HELD must be exactly N unless RELEASE_ORDER_ON_HOLD is set.
                        if (!SOHEADER.HELD.Equals("N"))
                        {
                            AddError(ref dtErrors, "SOREL409", "Client data error", "Held Order cannot be released", "E");
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Held Order cannot be released - " + sOrderNumber);
                            break;
                        }
                    }

                    // =========================================================
                    // If ALLOW_PARTIAL is 'no' and it's a partial order skip it
                    // =========================================================
                    if (SOHEADER.ALLOW_PARTIAL.Equals("N"))
                    {
                        // When ALLOW_PARTIAL is N, any SOBAKORD row for this order rejects it.
                        object oResult = dataClass.ExecuteScalar("SELECT TOP 1 [ORDER_NO] FROM SOBAKORD WHERE [ORDER_NO] = @Param", sOrderNumber);

                        if (null != oResult)
                        {
                            AddError(ref dtErrors, "SOREL410", "Client data error", "Partial order not allow to be released", "E");
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Partial Order not allow to be released - " + sOrderNumber);
                            break;
                        }
                    }

                    // A missing debtor records an error and reaches the closing break without an
                    // early return.
                    if (!FindArmaster(SOHEADER.DEBTOR))
                    {
                        AddError(ref dtErrors, "SOREL411", "Client data error", "Debtor Code '" + SOHEADER.DEBTOR + "' does not exist in ARMASTER", "E");
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Debtor Code '" + SOHEADER.DEBTOR + "' does not exist in ARMASTER");
                    }
                    else
                    {
                        // =====================================
                        // Raise warning if debtor is on hold
                        // Order Cannot be Released if Debtor Is on hold
                        // If RELEASE_ORDER_ON_HOLD is Y - then skip the warning
                        // =====================================
                        if (!RELEASE_ORDER_ON_HOLD)
                        {
                            if (!ARMASTER.HOLD.Equals("N"))
                            {
                                AddError(ref dtErrors, "SOREL412", "Client data error", "Debtor '" + ARMASTER.CODE + "' is on hold - Order cannot be released - " + sOrderNumber, "E");
                                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Debtor '" + ARMASTER.CODE + "' is on hold - Order cannot be released - " + sOrderNumber);
                                break;
                            }
                        }

                        if (!FindSysexchn(ARMASTER.EXCHANGE_CODE))
                        {
                            AddError(ref dtErrors, "SOREL413", "Client data error", "Exchange Code '" + ARMASTER.EXCHANGE_CODE + "' not setup in SYSEXCHN", "E");
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Exchange Code '" + ARMASTER.EXCHANGE_CODE + "' not setup in SYSEXCHN");
                        }
                        else
                        {
                            // The exchange type must be 1 to 5, but only when MOVE_RATE is Y.
                            if (MOVE_RATE.Equals("Y"))
                            {
                                int iExchangeType = (int)ARMASTER.EXCHANGE_TYPE;
                                if (iExchangeType < 1 || iExchangeType > 5)
                                {
                                    AddError(ref dtErrors, "SOREL414", "Client data error", "Invalid Exchange Type in ARMASTER", "E");
                                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Invalid Exchange Type in ARMASTER");
                                    break;
                                }
                            }

                            // sSQLSelect is a shared builder, so Length = 0 clears earlier text
                            // first. The query looks for one line at SEL_STATUS with RELEASE not N
                            // that is not a component line (L_TYPE C or E) and is either a comment
                            // or has a positive QUANTITY.
                            sSQLSelect.Length = 0;
                            sSQLSelect.Append("SELECT TOP 1 [ORDER_NO] FROM SODETAIL WHERE ");
                            sSQLSelect.Append("[ORDER_NO] = @Param1 AND [STATUS] = @Param2 AND [RELEASE] <> 'N' ");
                            sSQLSelect.Append("AND [L_TYPE] <> 'C' AND [L_TYPE] <> 'E' AND ([ITEM] = '/C' OR [QUANTITY] > 0)");

                            object oResult = dataClass.ExecuteScalar(sSQLSelect.ToString(), sOrderNumber, SEL_STATUS);

                            if (null == oResult)
                            {
                                AddError(ref dtErrors, "SOREL416", "Client data error", "Order does not have any releasable lines", "E");
                                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order does not have any releasable lines");
                            }
                            else
                            {
                                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidOrderNumber - LogPoint: 59999");
                                return true;
                            }
                        }

                    }
                    break;
            }

            UnlockSoheader();
            return false;
        }


        internal void UnlockSoheader()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UnlockSoheader - LogPoint: 50000");
            try
            {
                // The order number comes from the SOHEADER buffer, not a parameter, so SOHEADER
                // must hold the order being unlocked. ACTIVE is set to N whatever its current
                // value.
                SqlParameter[] oParam = new[] { new SqlParameter("@Param", SqlDbType.VarChar, 10) { Value = SOHEADER.ORDER_NO.TrimEnd() } };
                dataClass.ExecuteNonQuery("UPDATE SOHEADER SET [ACTIVE] = 'N' WHERE [ORDER_NO] = @Param", oParam);
            }
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                TranUpdateException("ZALROTIX.UnlockSoheader: Ex: " + Ex.Message);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UnlockSoheader - LogPoint: 59999");
        }


        /// <summary>
        /// Check SA and DR period and move to future if set
        /// </summary>
        /// <returns></returns>
        internal bool ValidSAAndDRPeriod()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidSAAndDRPeriod - LogPoint: 50000");
            //Calculate SA date in actual period terms
            int iSADate = (int)(SYSCONT.SA_FIN_YEAR * SYSCONT.PERIODS + SYSCONT.SA_PERIOD);
            //Calculate the DR date in actual period terms
            int iDRDate = (int)(SYSCONT.DR_FIN_YEAR * SYSCONT.PERIODS + SYSCONT.DR_PERIOD);
            //Check stock period is in sync with debtor accounting period
            if (iSADate == iDRDate)
            {
                //Nothing Required - Stock and AR Period are in sync
                return true;
            }
            // Both values are running period counts, year × PERIODS + period, so years compare
            // too. With 12 periods, year 6 period 1 gives 73 and year 5 period 12 gives 72, one
            // period apart. Stock behind AR is refused.
            if (iSADate < iDRDate)
            {
                AddError(ref dtErrors, "SOREL300", "Nexus modules error", "Stock period is before AR Period. Invoice cannot be created", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidSAAndDRPeriod: Stock period is before AR Period. Invoice cannot be created");
                return false;
            }

            // Stock may lead AR by exactly one period; a larger lead is refused.
            if (iSADate != iDRDate + 1)
            {
                AddError(ref dtErrors, "SOREL301", "Nexus modules error", "Stock period is more than 1 period ahead of AR. Invoice cannot be created", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidSAAndDRPeriod: Stock period is more than 1 period ahead of AR. Invoice cannot be created");
                return false;
            }
            // A one-period lead is accepted only when DR_ALLOW_FUTURE passes StringEx.In against
            // "YA". The invoice then goes to the future period unless PASSED_DEFER is nonzero.
            if (StringEx.In(SYSCONT.DR_ALLOW_FUTURE, "YA"))
            {
                if (PASSED_DEFER == 0)
                {
                    FUTURE_PERIOD = true;
                }
            }
            else
            {
                AddError(ref dtErrors, "SOREL302", "Nexus modules error", "Stock period is after AR period. Invoice cannot be created", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidSAAndDRPeriod: Stock period is after AR period. Invoice cannot be created");
                return false;
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidSAAndDRPeriod - LogPoint: 59999");
            return true;
        }

        /// <summary>Method to stock item line is slashed or not</summary>
        /// <param name="sItemCode">Item Code</param>
        ///<returns>bool, true if slash item, false otherwise</returns>
        internal bool IsSlashItem(string sItemCode)
        {
            // Leading spaces are ignored, so " /X" counts as a slash item; a null code throws
            // NullReferenceException.
            return sItemCode.TrimStart().StartsWith("/");
        }

        /// <summary>Method to check whether item line is comment or not</summary>
        /// <param name="sItemCode">Item Code</param>
        ///<returns>bool, true if comment item, false otherwise</returns>
        internal bool IsComment(string sItemCode)
        {
            // This is an exact match without trimming, so "/C " with trailing spaces is not a
            // comment. ReleaseOrderLines compares item codes with "/C" the same way.
            return sItemCode.Equals("/C");
        }

        /// <summary>
        /// Method to check whether item line is freight or not
        /// </summary>
        /// <param name="sItemCode">Item Code</param>
        ///<returns>bool, true if freight item, false otherwise</returns>
        internal bool IsFreight(string sItemCode)
        {
            // This is a prefix match, so any code starting with /F, such as /FX, counts as
            // freight, unlike the exact matches used for /C, /M and /O.
            return sItemCode.StartsWith("/F");
        }

        /// <summary>Method to check whether item line is misc or not</summary>
        /// <param name="sItemCode">Item Code</param>
        ///<returns>bool, true if misc item, false otherwise</returns>
        internal bool IsMisc(string sItemCode)
        {
            return sItemCode.Equals("/M");
        }

        /// <summary>Method to check whether item line is 'other' or not</summary>
        /// <param name="sItemCode">Item Code</param>
        ///<returns>bool, true if item is 'other', false otherwise</returns>
        internal bool IsOther(string sItemCode)
        {
            return sItemCode.Equals("/O");
        }

        /// <summary>Method to check whether item line is a stock item or not</summary>
        /// <param name="sItemCode">Item Code</param>
        ///<returns>bool, true if stock item, false otherwise</returns>
        internal bool IsStockCode(string sItemCode)
        {
            // Any code that does not start with / after leading spaces is a stock code.
            return !IsSlashItem(sItemCode);
        }

        /// <summary>Method to check whether item line is component line or not</summary>
        /// <param name="sLType">L_TYPE text</param>
        ///<returns>bool, true if component line, false otherwise</returns>
        internal bool IsComponentLine(string sLType)
        {
            // L_TYPE C and E are both component lines. The releasable-line query in
            // ValidOrderNumber excludes the same two values.
            return (sLType.Equals("C") || sLType.Equals("E"));
        }
    }
}
