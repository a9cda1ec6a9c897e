/*
 * Applies release results to one sales order line and its related rows. UpdateSodetail picks
 * SODETAIL_STATUS for the current SODETAIL line (6, 7, 9, or the previous line's status) from
 * backorder quantities and settings, and through SetSodetailToRelease_CL adds the line to running
 * released totals; it sets flags such as DELETE_SOBAKORD and ZERO_SYSDTTAX but deletes or zeroes
 * nothing itself. ZeroSysdttax_CL totals a line's tax rows by tax index, optionally zeroes them,
 * and takes those totals off the loaded SOHEADER or ARTRANS record. UpdateDependencies trims a
 * line's SADEPEND children to the quantity still owed, and MoveExtdetLines restamps the line's
 * SAEXTDET rows onto an invoice number and line in the current period. Every method works on
 * records already loaded in shared fields such as SODETAIL, SYSCONT and SAMASTER, so the caller
 * must position those first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Reads every SYSDTTAX row with this TRAN_TYPE, CODE and LINE, sums AMOUNT per tax index 1
        /// to 6 and in total, and takes those sums off the header record already loaded: SOHEADER
        /// for "SO", ARTRANS for "DI"; any other type changes no header. The header is reduced
        /// whether or not bZeroSysdttax is set; the flag only decides whether the rows themselves
        /// are reread, zeroed and saved.
        /// </summary>
        internal void ZeroSysdttax_CL(string sTranType, string sCode, decimal dLine, bool bZeroSysdttax)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Zerosysdttax_CL - LogPoint: 50000");

            Int32 i;
            bool foundSysdttax = false;
            decimal taxsum = 0;
            // Seven slots so TAX_INDEX_NO 1 to 6 index it directly; slot 0 stays unused, and a row
            // whose index is outside 1 to 6 adds nothing to either total.
            decimal[] taxamt = new decimal[7];

            SYSDTTAX.Clear();
            SYSDTTAX.TRAN_TYPE = sTranType;
            SYSDTTAX.CODE = sCode;
            SYSDTTAX.LINE = dLine;
            // Positions at the first row whose key is at or after the given values; the checks at
            // the top of the loop stop on the first row whose key differs, so only this line's
            // rows are read.
            SYSDTTAX.Find(ref foundSysdttax, GE, 1);

            while (foundSysdttax == true)
            {
                if (SYSDTTAX.TRAN_TYPE != sTranType)
                    break;
                if (SYSDTTAX.CODE != sCode)
                    break;
                if (SYSDTTAX.LINE != dLine)
                    break;

                if (bZeroSysdttax == true)
                    SYSDTTAX.Reread();

                i = (int)SYSDTTAX.TAX_INDEX_NO;
                if (i >= 1 && i <= 6)
                {
                    // Each slot holds the last amount read for its index. Example: rows with index
                    // 1 amount 5.00 and index 3 amount 2.50 give taxamt[1] 5.00, taxamt[3] 2.50
                    // and taxsum 7.50; a header TAX of 20.00 then drops to 12.50, TAX_AMOUNT1 by
                    // 5.00 and TAX_AMOUNT3 by 2.50.
                    taxamt[i] = SYSDTTAX.AMOUNT;
                    taxsum = taxsum + taxamt[i];
                }

                if (bZeroSysdttax == true)
                {
                    SYSDTTAX.AMOUNT = 0;
                    SYSDTTAX.EX_AMOUNT = 0;
                    // AMOUNT_OVERRIDE is reset to "N" along with both amounts.
                    SYSDTTAX.AMOUNT_OVERRIDE = "N";
                    SYSDTTAX.Save();
                }

                // GT steps to the row after the current key; the key checks at the top of the loop
                // end the scan.
                SYSDTTAX.Find(ref foundSysdttax, GT, 1);
            }

            if (sTranType == "SO")
            {
                // The header is adjusted by subtraction rather than recomputed, so it must already
                // hold the record these tax rows belong to; it is saved at once.
                SOHEADER.TAX = SOHEADER.TAX - taxsum;
                SOHEADER.TAX_AMOUNT1 = SOHEADER.TAX_AMOUNT1 - taxamt[1];
                SOHEADER.TAX_AMOUNT2 = SOHEADER.TAX_AMOUNT2 - taxamt[2];
                SOHEADER.TAX_AMOUNT3 = SOHEADER.TAX_AMOUNT3 - taxamt[3];
                SOHEADER.TAX_AMOUNT4 = SOHEADER.TAX_AMOUNT4 - taxamt[4];
                SOHEADER.TAX_AMOUNT5 = SOHEADER.TAX_AMOUNT5 - taxamt[5];
                SOHEADER.TAX_AMOUNT6 = SOHEADER.TAX_AMOUNT6 - taxamt[6];
                SOHEADER.Save();
            }

            if (sTranType == "DI")
            {
                ARTRANS.TAX = ARTRANS.TAX - taxsum;
                ARTRANS.TAX_AMOUNT1 = ARTRANS.TAX_AMOUNT1 - taxamt[1];
                ARTRANS.TAX_AMOUNT2 = ARTRANS.TAX_AMOUNT2 - taxamt[2];
                ARTRANS.TAX_AMOUNT3 = ARTRANS.TAX_AMOUNT3 - taxamt[3];
                ARTRANS.TAX_AMOUNT4 = ARTRANS.TAX_AMOUNT4 - taxamt[4];
                ARTRANS.TAX_AMOUNT5 = ARTRANS.TAX_AMOUNT5 - taxamt[5];
                ARTRANS.TAX_AMOUNT6 = ARTRANS.TAX_AMOUNT6 - taxamt[6];
                ARTRANS.Save();
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Zerosysdttax_CL - LogPoint: 59999");
        }

        /// <summary>
        /// Marks the current line with status 6. Component lines only get the status; other lines
        /// also add their EXTENSION, VOLUME and WEIGHT to the running released totals and set
        /// ZERO_SYSDTTAX for later use.
        /// </summary>
        internal void SetSodetailToRelease_CL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetSodetailToRelease_CL - LogPoint: 50000");

            // Component lines get status 6 here too, but UpdateSodetail afterwards replaces a
            // component's status with LAST_STATUS.
            SODETAIL_STATUS = 6;

            // only add distribution item as a component parent may also be a distribution item.
            if (!IsComponentLine(SODETAIL.L_TYPE))
            {
                ORDER_VALUE_RELEASED = ORDER_VALUE_RELEASED + SODETAIL.EXTENSION;
                ORDER_VOLUME_RELEASED = ORDER_VOLUME_RELEASED + SODETAIL.VOLUME;
                ORDER_WEIGHT_RELEASED = ORDER_WEIGHT_RELEASED + SODETAIL.WEIGHT;

                ZERO_SYSDTTAX = true;
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetSodetailToRelease_CL - LogPoint: 59999");
        }

        /// <summary>
        /// Chooses SODETAIL_STATUS for the current line and updates counters shared across a run of
        /// lines. BO_Rev_Qty accumulates, across calls, the SOBAKORD backorder quantity of lines
        /// whose backorder rows are flagged for deletion; the caller owns its starting value.
        /// </summary>
        internal void UpdateSodetail(ref decimal BO_Rev_Qty)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSodetail - Order: " + SODETAIL.ORDER_NO.TrimEnd() + " Line: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            string sWarehouse, sItem;
            sWarehouse = SODETAIL.WAREHOUSE;
            sItem = SODETAIL.ITEM;

            if (IsComment(sItem) == true)
            {
                // Comment lines take the status of the line processed before them, kept in
                // LAST_STATUS.
                SODETAIL_STATUS = LAST_STATUS;
            }
            else
            {
                // Taken when nothing is backordered on the line or the customer's TAKES_BO is "N";
                // any backorder rows for the line are then flagged for deletion.
                if (SODETAIL.BO_QTY == 0 || ARMASTER.TAKES_BO.Equals("N"))
                {
                    // Unless zero-quantity lines may be released, a line with QUANTITY 0 gets
                    // status 9 instead. Freight and other items are never released here; in these
                    // branches they keep whatever SODETAIL_STATUS already held.
                    if (SYSVARS_RELEASE_ZERO.Equals("Y") == false)
                    {
                        if (SODETAIL.QUANTITY != 0)
                        {
                            if (!IsFreight(sItem) && !IsOther(sItem))
                            {
                                SetSodetailToRelease_CL();
                            }
                        }
                        else
                        {
                            SODETAIL_STATUS = 9;
                        }
                    }
                    else
                    {
                        if (!IsFreight(sItem) && !IsOther(sItem))
                        {
                            SetSodetailToRelease_CL();
                        }
                    }

                    // delete any sobakord records
                    if (FindSobakord(SODETAIL.ORDER_NO, SODETAIL.LINE_NO))
                    {
                        // Slash items still get their SOBAKORD rows flagged but add nothing to
                        // BO_Rev_Qty. DELETE_SOBAKORD only flags the deletion; no row is removed
                        // here.
                        if (!IsSlashItem(sItem))
                        {
                            BO_Rev_Qty = BO_Rev_Qty + (SOBAKORD.BO_QTY);
                        }

                        DELETE_SOBAKORD = true;
                    }
                }
                else
                {
                    // With SO backorders on, a line with an outstanding BO_QTY gets status 7 if it
                    // is a slash item, if SYSDESC is not found, or if the five characters
                    // StringEx.Mid returns from position 1 of its VALUE are not "N"; otherwise
                    // status 6. With backorders off the line simply gets status 6.
                    if (SYSCONT_SO_BACKORDER_YN.Equals("Y") == true)
                    {
                        if (IsSlashItem(sItem))
                        {
                            SODETAIL_STATUS = 7;
                        }
                        else
                        {
                            // No lookup happens in this method, so Found reflects whatever record
                            // SYSDESC last read.
                            if (SYSDESC.Found() == true)
                            {
                                if (!this.StringEx.Mid(SYSDESC.VALUE, 1, 5).Equals("N"))
                                {
                                    SODETAIL_STATUS = 7;
                                }
                                else
                                {
                                    SODETAIL_STATUS = 6;
                                }
                            }
                            else
                            {
                                SODETAIL_STATUS = 7;
                            }

                            // Only the status-6 outcome flags backorder rows; status 7 keeps them.
                            // SetSodetailToRelease_CL is not called in this branch, so released
                            // totals and ZERO_SYSDTTAX are left unchanged.
                            if (SODETAIL_STATUS == 6)
                            {
                                // delete any sobakord records
                                if (FindSobakord(SODETAIL.ORDER_NO, SODETAIL.LINE_NO))
                                {
                                    BO_Rev_Qty = BO_Rev_Qty + (SOBAKORD.BO_QTY);
                                    DELETE_SOBAKORD = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        SODETAIL_STATUS = 6;
                    }
                }
            }

            // Component lines end with the previous line's status whatever the branches above
            // chose; this must run after them and before LAST_STATUS is stored.
            if (IsComponentLine(SODETAIL.L_TYPE))
            {
                SODETAIL_STATUS = LAST_STATUS;
            }

            // Counts every line passed in, comments and components included.
            RELEASE_COUNT = RELEASE_COUNT + 1;

            // CTN_COUNT adds the QUANTITY of each line ending at status 7, including comment and
            // component lines that inherited 7.
            if (SODETAIL_STATUS == 7)
                CTN_COUNT = CTN_COUNT + SODETAIL.QUANTITY;

            // Stored after all overrides so the next comment or component line inherits this
            // line's final status.
            LAST_STATUS = (int)SODETAIL_STATUS;

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSodetail - Order: " + SODETAIL.ORDER_NO.TrimEnd() + " Line: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 59999");
        }

        /// <summary>
        /// Trims the "D" dependency rows of the current order so children of the current line do
        /// not exceed the quantity still owed. Rows are read in key order for the whole order; only
        /// those with PARENT_LINE_NO equal to the line are changed.
        /// </summary>
        internal void UpdateDependencies()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateDependencies - LogPoint: 50000");

            int iRecordNumber = 0;
            decimal dReleasedQty = 0;
            // Example: BO_QTY 10 with WH_TRANSFER_QTY 4 gives 6. A transfer at or above the
            // backorder gives 0 or less, which deletes every "P" child and every "F" or "J" child
            // with a larger quantity.
            decimal dRevisedBackOrder = SODETAIL.BO_QTY - SODETAIL.WH_TRANSFER_QTY;

            // find all dependencies that are potentially duplicated
            SADEPEND.Clear();
            SADEPEND.RECORD_TYPE = "D";
            SADEPEND.PARENT_TYPE = "S";
            SADEPEND.PARENT_ID = SODETAIL.ORDER_NO;
            // FOUND is a shared field, also used by the scans in MoveExtdetLines, and is set
            // afresh by each Find.
            SADEPEND.Find(ref FOUND, GE, 1);

            while (FOUND == true)
            {
                // Stops at the first row whose parent order, parent type or record type differs.
                FOUND = (SADEPEND.PARENT_ID.CompareTo(SODETAIL.ORDER_NO) == 0);
                if (FOUND == true)
                    FOUND = (SADEPEND.PARENT_TYPE.CompareTo("S") == 0);
                if (FOUND == true)
                    FOUND = (SADEPEND.RECORD_TYPE.CompareTo("D") == 0);

                if (FOUND == false)
                    break;

                // check for freight and other items and update if normal
                if (SADEPEND.PARENT_LINE_NO == SODETAIL.LINE_NO)
                {
                    // "F" and "J" children above the owed quantity are cut to it, or deleted when
                    // nothing is owed: with 3 owed a child of 5 becomes 3; with 0 owed it is
                    // removed.
                    if ((SADEPEND.CHILD_TYPE.CompareTo("F") == 0 || SADEPEND.CHILD_TYPE.CompareTo("J") == 0) &&
                        SADEPEND.QUANTITY > dRevisedBackOrder)
                    {
                        SADEPEND.Reread();
                        if (dRevisedBackOrder <= 0)
                        {
                            // RECNUM is put back after Delete so the buffer keeps the removed
                            // row's record number for the GT Find at the bottom of the loop.
                            iRecordNumber = SADEPEND.RECNUM;
                            SADEPEND.Delete();
                            SADEPEND.RECNUM = iRecordNumber;
                        }
                        else
                        {
                            SADEPEND.QUANTITY = dRevisedBackOrder;
                            SADEPEND.Save();
                        }
                        SADEPEND.Unlock();
                    }
                }

                // "P" children share the revised backorder in read order. With 6 owing and
                // children of 4, 4 and 4, the first is kept, the second is cut to 2 and the third
                // is deleted. Only "P" children of this line are included, not those of other
                // lines on the order.
                if (SADEPEND.PARENT_LINE_NO == SODETAIL.LINE_NO && SADEPEND.CHILD_TYPE.CompareTo("P") == 0)
                {
                    // dReleasedQty is how much of the owed quantity earlier "P" children have
                    // already taken; once it reaches the owed amount, every later "P" child is
                    // removed.
                    if (dReleasedQty >= dRevisedBackOrder)
                    {
                        SADEPEND.Reread();
                        iRecordNumber = SADEPEND.RECNUM;
                        SADEPEND.Delete();
                        SADEPEND.Unlock();
                        SADEPEND.RECNUM = iRecordNumber;
                    }
                    else
                    {
                        if ((dReleasedQty + SADEPEND.QUANTITY) <= dRevisedBackOrder)
                        {
                            dReleasedQty = dReleasedQty + SADEPEND.QUANTITY;
                        }
                        else
                        {
                            SADEPEND.Reread();
                            // The child that crosses the limit is cut to the remainder, and
                            // dReleasedQty is set to the limit so all later "P" children are
                            // deleted.
                            SADEPEND.QUANTITY = dRevisedBackOrder - dReleasedQty;
                            SADEPEND.Save();
                            SADEPEND.Unlock();
                            dReleasedQty = dRevisedBackOrder;
                        }
                    }
                }

                SADEPEND.Find(ref FOUND, GT, 1);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateDependencies - LogPoint: 59999");
        }

        /// <summary>
        /// Moves the current order line's SAEXTDET rows onto invoice sInvoiceNumber line
        /// dInvoiceLine in the current SA period. First, "R" and "B" rows from another period or
        /// already audited get two new "A"/"N" rows each; then, for ALLOC_METHOD "P", each "V" row
        /// is copied under the invoice; finally SQL updates restamp the "B", "D", "R" and "S" rows,
        /// optionally recosting the "D" rows. The loops must run before the updates, since the
        /// updates change TRAN_TYPE to 'I' and the loops search for "O".
        /// </summary>
        internal void MoveExtdetLines(string sInvoiceNumber, decimal dInvoiceLine)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            string sTempString = string.Empty;
            int iRecordCount = 0;
            int iRowsAffected = 0;
            string sDebugString = string.Empty;
            Decimal dSubLine = 0;
            int iNowNumber = 0;

            // move batch, depend & reserved extdet lines
            SAEXTDET.Clear();
            SAEXTDET.TYPE = "R";
            SAEXTDET.TRAN_TYPE = "O";
            SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
            SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
            SAEXTDET.Find(ref FOUND, GE, 1);
            // The loop runs while the row found still has this TYPE, TRAN_TYPE, order and line;
            // the first mismatch ends it.
            while (FOUND == true && SAEXTDET.TYPE == "R" && SAEXTDET.TRAN_TYPE == "O" && SAEXTDET.TRAN_NO == SODETAIL.ORDER_NO && SAEXTDET.LINE_NO == SODETAIL.LINE_NO)
            {
                // Rows already in the current period and year and not audited are skipped here;
                // the SQL updates below move them.
                if (SAEXTDET.PERIOD != SYSCONT.SA_PERIOD || SAEXTDET.YEAR != SYSCONT.SA_FIN_YEAR || SAEXTDET.AUDITED == "Y")
                {
                    // split the extdet transactions from one period to the next
                    dSubLine = SAEXTDET.SUB_LINE;
                    // The source row's number and SUB_LINE are kept so the scan can resume after
                    // it once the copies are written.
                    iNowNumber = SAEXTDET.RECNUM;
                    // With RECNUM cleared, Save writes a row apart from the source. This first
                    // copy keeps the source's IN_OUT, PERIOD, YEAR and AUDITED but is retyped
                    // "A"/"N", dated today and detached from the order with a blank TRAN_NO and
                    // LINE_NO 0.
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TYPE = "A";
                    SAEXTDET.TRAN_TYPE = "N";
                    SAEXTDET.DATE = System.DateTime.Now.Date;
                    SAEXTDET.TRAN_NO = "";
                    SAEXTDET.LINE_NO = 0;
                    SAEXTDET.Save();
                    SAEXTDET.RECNUM = 0;
                    // The second copy keeps the "A"/"N" keys of the first, flips IN_OUT ("I"
                    // becomes "O", any other value becomes "I"), and is placed in the current
                    // period and year, unaudited, with DUPLICATED "R".
                    SAEXTDET.IN_OUT = SAEXTDET.IN_OUT == "I" ? "O" : "I";
                    SAEXTDET.DUPLICATED = "R";
                    SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
                    SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
                    SAEXTDET.AUDITED = "";
                    SAEXTDET.Save();
                    // Restoring the number and the full key puts the buffer back on the source
                    // row, so Find GT continues from there rather than from the copy's key.
                    SAEXTDET.RECNUM = iNowNumber;
                    SAEXTDET.TYPE = "R";
                    SAEXTDET.TRAN_TYPE = "O";
                    SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                    SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = dSubLine;
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
                else
                {
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
            }

            SAEXTDET.Clear();
            SAEXTDET.TYPE = "B";
            SAEXTDET.TRAN_TYPE = "O";
            SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
            SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
            SAEXTDET.Find(ref FOUND, GE, 1);
            while (FOUND == true && SAEXTDET.TYPE == "B" && SAEXTDET.TRAN_TYPE == "O" && SAEXTDET.TRAN_NO == SODETAIL.ORDER_NO && SAEXTDET.LINE_NO == SODETAIL.LINE_NO)
            {
                // Same split as in the "R" loop, applied to "B" rows.
                if (SAEXTDET.PERIOD != SYSCONT.SA_PERIOD || SAEXTDET.YEAR != SYSCONT.SA_FIN_YEAR || SAEXTDET.AUDITED == "Y")
                {
                    // split the extdet transactions from one period to the next
                    dSubLine = SAEXTDET.SUB_LINE;
                    iNowNumber = SAEXTDET.RECNUM;
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TYPE = "A";
                    SAEXTDET.TRAN_TYPE = "N";
                    SAEXTDET.DATE = System.DateTime.Now.Date;
                    SAEXTDET.TRAN_NO = "";
                    SAEXTDET.LINE_NO = 0;
                    SAEXTDET.Save();
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.IN_OUT = SAEXTDET.IN_OUT == "I" ? "O" : "I";
                    SAEXTDET.DUPLICATED = "R";
                    SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
                    SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
                    SAEXTDET.AUDITED = "";
                    SAEXTDET.Save();
                    SAEXTDET.RECNUM = iNowNumber;
                    SAEXTDET.TYPE = "B";
                    SAEXTDET.TRAN_TYPE = "O";
                    SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                    SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = dSubLine;
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
                else
                {
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
            }

            // if required then move weighted LIFO cost lines
            if (SAMASTER.ALLOC_METHOD == "P")
            {
                // Each "V" row is copied, not moved: the copy keeps TYPE "V" but gets TRAN_TYPE
                // "I", the invoice number and line, the current period and year and today's date,
                // while the "O" source row stays on the order.
                SAEXTDET.Clear();
                SAEXTDET.TYPE = "V";
                SAEXTDET.TRAN_TYPE = "O";
                SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                SAEXTDET.Find(ref FOUND, GE, 1);
                while (FOUND == true && SAEXTDET.TYPE == "V" && SAEXTDET.TRAN_TYPE == "O" && SAEXTDET.TRAN_NO == SODETAIL.ORDER_NO && SAEXTDET.LINE_NO == SODETAIL.LINE_NO)
                {
                    dSubLine = SAEXTDET.SUB_LINE;
                    iNowNumber = SAEXTDET.RECNUM;
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TRAN_TYPE = "I";
                    SAEXTDET.TRAN_NO = sInvoiceNumber.TrimEnd();
                    SAEXTDET.LINE_NO = dInvoiceLine;
                    SAEXTDET.DUPLICATED = "";
                    SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
                    SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
                    SAEXTDET.DATE = System.DateTime.Now.Date;
                    SAEXTDET.AUDITED = "";
                    SAEXTDET.Save();
                    SAEXTDET.RECNUM = iNowNumber;
                    SAEXTDET.TYPE = "V";
                    SAEXTDET.TRAN_TYPE = "O";
                    SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                    SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = dSubLine;
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
            }

            // If required then update the base cost fields in the Extdet lines
            if (UPDATE_LINE_COST == "Y")
            {
                // A costing unit of 0 is treated as 1, so the divisions below never divide by
                // zero.
                decimal CostingUnit = SAMASTER.COSTING_UNIT == 0 ? 1 : SAMASTER.COSTING_UNIT;
                decimal NewTotalCost = 0;

                sSQLUpdate.Length = 0;

                // @THISLINECOST is a T-SQL variable summed across every row the UPDATE touches and
                // returned by the final SELECT; starting it at 0 means a line with no "D" rows
                // still returns 0.0000 rather than NULL, which the decimal cast below needs.
                sSQLUpdate.Append("DECLARE @THISLINECOST Decimal(16,4) ");
                sSQLUpdate.Append("SET @THISLINECOST = 0.0000 ");

                sSQLUpdate.Append("UPDATE EXT SET ");
                sSQLUpdate.Append("EXT.[TRAN_TYPE] = 'I', ");
                sSQLUpdate.Append("EXT.[TRAN_NO] = @InvNo, EXT.[LINE_NO] = @InvLine, ");
                sSQLUpdate.Append("EXT.[PERIOD] = @SaPeriod, EXT.[YEAR] = @SaYear, ");
                sSQLUpdate.Append("EXT.[DATE] = @Date, EXT.[AUDITED] = '', EXT.[DUPLICATED] = 'R', ");

                // Batch cost is used unless ALLOC_METHOD is "A", SAMASTER.TYPE is not "U" and
                // SO_COST is not "F". Each "D" row then costs QUANTITY × batch COST ÷ costing
                // unit, e.g. 4 × 250 ÷ 100 = 10; a row with no matching SABATCH row costs 0
                // through ISNULL.
                if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" || (SYSCONT.SO_COST == "F"))
                {
                    sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / @CostingUnit)), ");
                    sSQLUpdate.Append("@THISLINECOST = (@THISLINECOST + (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / @CostingUnit))) ");

                    sSQLUpdate.Append("FROM SAEXTDET EXT ");
                    sSQLUpdate.Append("LEFT JOIN SABATCH BAT ON EXT.WAREHOUSE = BAT.WAREHOUSE AND EXT.STOCK_CODE = BAT.STOCK_CODE AND EXT.BATCH = BAT.BATCH ");
                }
                else
                {
                    decimal nStockCost = 0;

                    // Otherwise one unit cost applies to every row: STANDARD_COST when SO_COST is
                    // "S", else AVERAGE_COST, divided by the costing unit; an average of 12.00
                    // with unit 1 gives 12.00, so a row of quantity 3 costs 36.00.
                    nStockCost = SYSCONT.SO_COST == "S" ? SAMASTER.STANDARD_COST : SAMASTER.AVERAGE_COST;

                    NewTotalCost = nStockCost / CostingUnit;

                    sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * @UnitCost), ");
                    sSQLUpdate.Append("@THISLINECOST = (@THISLINECOST + (EXT.QUANTITY * @UnitCost)) ");

                    sSQLUpdate.Append("FROM SAEXTDET EXT ");
                }

                // Only "D" rows are moved and recosted by this statement; the next statement moves
                // the "B", "R" and "S" rows.
                sSQLUpdate.Append("WHERE EXT.TYPE = 'D' AND EXT.TRAN_TYPE = 'O' AND ");
                sSQLUpdate.Append("EXT.TRAN_NO = @OrderNo AND EXT.LINE_NO = @LineNo ");

                sSQLUpdate.Append("SELECT @THISLINECOST AS [THISLINECOST]");

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                // DbCommand and sSQLUpdate are shared, so the text and parameters are reset before
                // each use. Both @CostingUnit and @UnitCost are always supplied; each statement
                // text refers to only one of them.
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@InvNo", sInvoiceNumber.TrimEnd());
                DbCommand.Parameters.AddWithValue("@InvLine", dInvoiceLine);
                DbCommand.Parameters.AddWithValue("@SaPeriod", SYSCONT.SA_PERIOD);
                DbCommand.Parameters.AddWithValue("@SaYear", SYSCONT.SA_FIN_YEAR);
                DbCommand.Parameters.AddWithValue("@Date", System.DateTime.Now.Date);
                DbCommand.Parameters.AddWithValue("@OrderNo", SODETAIL.ORDER_NO);
                DbCommand.Parameters.AddWithValue("@LineNo", SODETAIL.LINE_NO);
                DbCommand.Parameters.AddWithValue("@CostingUnit", CostingUnit);
                DbCommand.Parameters.AddWithValue("@UnitCost", NewTotalCost);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                // Joins the transaction held by dataClass.sqlInterface, so the update commits or
                // rolls back with it.
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                // ExecuteScalar returns the first column of the first result set, which here is
                // the SELECT's total, since the UPDATE returns no rows.
                object objExRes = DbCommand.ExecuteScalar();

                // At debug level 3 and above, the SQL text, each parameter value followed by "|"
                // and the result are written to the verbose log.
                if (dataClass.iDebugLevel > 2)
                {
                    sDebugString = " - Params: ";

                    foreach (SqlParameter parameter in DbCommand.Parameters)
                    {
                        sDebugString = sDebugString + parameter.Value + "|";
                    }

                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10008: " + DbCommand.CommandText + sDebugString + " Result: " + (objExRes != null ? objExRes.ToString() : null));
                }

                // THIS_LINE_COST_CALC receives the summed cost of the line's "D" rows, held by the
                // DECIMAL(16,4) variable to four decimal places.
                THIS_LINE_COST_CALC = (decimal)objExRes;

                sSQLUpdate.Length = 0;

                sSQLUpdate.Append("UPDATE SAEXTDET SET ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'I', ");
                sSQLUpdate.Append("[TRAN_NO] = @InvNo, [LINE_NO] = @InvLine, ");
                sSQLUpdate.Append("[PERIOD] = @SaPeriod, [YEAR] = @SaYear, ");
                sSQLUpdate.Append("[DATE] = @Date, [AUDITED] = '', [DUPLICATED] = 'R' ");
                sSQLUpdate.Append("WHERE ([TYPE] = 'B' OR [TYPE] = 'R' OR [TYPE] = 'S') AND ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'O' AND ");
                sSQLUpdate.Append("[TRAN_NO] = @OrderNo AND [LINE_NO] = @LineNo");

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@InvNo", sInvoiceNumber.TrimEnd());
                DbCommand.Parameters.AddWithValue("@InvLine", dInvoiceLine);
                DbCommand.Parameters.AddWithValue("@SaPeriod", SYSCONT.SA_PERIOD);
                DbCommand.Parameters.AddWithValue("@SaYear", SYSCONT.SA_FIN_YEAR);
                DbCommand.Parameters.AddWithValue("@Date", System.DateTime.Now.Date);
                DbCommand.Parameters.AddWithValue("@OrderNo", SODETAIL.ORDER_NO);
                DbCommand.Parameters.AddWithValue("@LineNo", SODETAIL.LINE_NO);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                iRowsAffected = DbCommand.ExecuteNonQuery();

                if (dataClass.iDebugLevel > 2)
                {
                    sDebugString = " - Params: ";

                    foreach (SqlParameter parameter in DbCommand.Parameters)
                    {
                        sDebugString = sDebugString + parameter.Value + "|";
                    }

                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10009: " + DbCommand.CommandText + sDebugString + " Result: " + iRowsAffected.ToString());
                }
            }
            else
            {
                // Without recosting, one statement moves all four row types, "D" included, and
                // leaves their COST unchanged.
                sSQLUpdate.Length = 0;

                sSQLUpdate.Append("UPDATE SAEXTDET SET ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'I', ");
                sSQLUpdate.Append("[TRAN_NO] = @InvNo, [LINE_NO] = @InvLine, ");
                sSQLUpdate.Append("[PERIOD] = @SaPeriod, [YEAR] = @SaYear, ");
                sSQLUpdate.Append("[DATE] = @Date, [AUDITED] = '', [DUPLICATED] = 'R' ");
                sSQLUpdate.Append("WHERE ([TYPE] = 'B' OR [TYPE] = 'D' OR [TYPE] = 'R' OR [TYPE] = 'S') AND ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'O' AND ");
                sSQLUpdate.Append("[TRAN_NO] = @OrderNo AND [LINE_NO] = @LineNo");

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@InvNo", sInvoiceNumber.TrimEnd());
                DbCommand.Parameters.AddWithValue("@InvLine", dInvoiceLine);
                DbCommand.Parameters.AddWithValue("@SaPeriod", SYSCONT.SA_PERIOD);
                DbCommand.Parameters.AddWithValue("@SaYear", SYSCONT.SA_FIN_YEAR);
                DbCommand.Parameters.AddWithValue("@Date", System.DateTime.Now.Date);
                DbCommand.Parameters.AddWithValue("@OrderNo", SODETAIL.ORDER_NO);
                DbCommand.Parameters.AddWithValue("@LineNo", SODETAIL.LINE_NO);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                iRowsAffected = DbCommand.ExecuteNonQuery();

                if (dataClass.iDebugLevel > 2)
                {
                    sDebugString = " - Params: ";

                    foreach (SqlParameter parameter in DbCommand.Parameters)
                    {
                        sDebugString = sDebugString + parameter.Value + "|";
                    }

                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10010: " + DbCommand.CommandText + sDebugString + " Result: " + iRowsAffected.ToString());
                }
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.MoveExtdetLines - LogPoint: 59999");
        }
    }
}
