/*
 * Turns the current sales order into a receivables transaction and works out how each order line
 * is released, backordered or trimmed. CreateArtrans fills ARTRANS from SOHEADER and ARMASTER with
 * zeroed totals and saves it. When SM and CM are both installed and the order has a call ID, it
 * then points the matching SMCURENT and SMHISTRY records at the new transaction number.
 * UpdateSodetail sets a status for the current SODETAIL line in the shared SODETAIL_STATUS,
 * calling SetSodetailToRelease_CL to release it, and keeps running totals and LAST_STATUS from
 * line to line. ZeroSysdttax_CL, ResetSodetail and UpdateDependencies then adjust tax records,
 * line quantities and dependency quantities to match. All methods work on record buffers and flags
 * shared across the partial class, so those buffers must be positioned before each call.
 */
using System;
using System.Windows.Forms;

using Brarara;


namespace FennoRel
{
    public partial class ZALROTIX
    {
        #region ZALROTIX_Methods
        /// <summary>
        /// If FindArtrans locates the invoice number, that record is updated in place; otherwise a
        /// cleared buffer keyed only by the invoice number is filled. Either way every field below
        /// is overwritten. SOHEADER, ARMASTER, SYSCONT and SYSEXCHN must already hold the right
        /// records. Exceptions are logged and passed to TranUpdateException, not rethrown.
        /// </summary>
        internal void CreateArtrans(string sInvoiceNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArtrans - LogPoint: 50000");
            try
            {
                // The found record is reread before its fields are overwritten, and the Unlock
                // after the save releases it.
                if (FindArtrans(sInvoiceNumber)) ARTRANS.Reread();
                else
                {
                    // For a new record only TRAN_NO is set as the key here; all other values come
                    // from the assignments that follow.
                    ARTRANS.Clear();
                    ARTRANS.Reread();
                    ARTRANS.TRAN_NO = sInvoiceNumber;
                }
                ARTRANS.DEBTOR = SOHEADER.DEBTOR;
                ARTRANS.CENTRAL_DEBTOR = ARMASTER.CENTRAL_DEBTOR;
                ARTRANS.BRANCH = SOHEADER.BRANCH;
                ARTRANS.SALES_BRANCH = SOHEADER.SALES_BRANCH;
                ARTRANS.CENTRAL_BRANCH = ARMASTER.CENTRAL_BRANCH;
                // "DI" is the same type that is sent to the calendar notification below and that
                // selects the ARTRANS branch in ZeroSysdttax_CL.
                ARTRANS.TYPE = "DI";
                ARTRANS.CREATED_IN = "O";
                ARTRANS.DEL_NAME = SOHEADER.DEL_NAME;
                ARTRANS.DEL_ADDRESS1 = SOHEADER.DEL_ADDRESS1;
                ARTRANS.DEL_ADDRESS2 = SOHEADER.DEL_ADDRESS2;
                ARTRANS.DEL_ADDRESS3 = SOHEADER.DEL_ADDRESS3;
                ARTRANS.DEL_SUBURB = SOHEADER.DEL_SUBURB;
                ARTRANS.DEL_POST_CODE = SOHEADER.DEL_POST_CODE;
                ARTRANS.DEL_INST1 = SOHEADER.DEL_INST1;
                ARTRANS.DEL_INST2 = SOHEADER.DEL_INST2;
                ARTRANS.DEL_COUNTRY = SOHEADER.DEL_COUNTRY;
                // Only the date part of the debtor calendar date is stored, so any time of day is
                // dropped.
                ARTRANS.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
                ARTRANS.CUST_ORDER = SOHEADER.CUST_ORDER;
                ARTRANS.DEPARTMENT = SOHEADER.DEPARTMENT;
                ARTRANS.TRANS_TYPE = SYSCONT.DR_DIRECT;
                ARTRANS.PRINT_TRANS = SYSCONT.DR_PRINT;
                ARTRANS.SALESMAN = SOHEADER.SALESMAN;
                ARTRANS.JOB_NO = SOHEADER.JOB_NO;
                ARTRANS.COMMISSION = SOHEADER.COMMISSION;
                ARTRANS.STATUS = 1;
                ARTRANS.PRICE_CODE = SOHEADER.PRICE_CODE;
                ARTRANS.TRADING_TERMS = SOHEADER.TRADING_TERMS;
                ARTRANS.NUM_OF_BOXES = SOHEADER.NUM_BOXES;
                ARTRANS.CARRIER_CODE = SOHEADER.CARRIER_CODE;
                ARTRANS.DISC_PERCENT = SOHEADER.DISC_PERCENT;
                ARTRANS.OPERATOR = SOHEADER.OPERATOR;
                ARTRANS.CREATED_BY = SOHEADER.CREATED_BY;
                // SUPPLIER_ID and EDI_ORDER are copied by ordinal only when ARTRANS has that
                // column, because Ordinal gives -1 when it does not.
                if (ARTRANS.Ordinal("SUPPLIER_ID") != -1)
                    ARTRANS[ARTRANS.Ordinal("SUPPLIER_ID")] = SOHEADER[SOHEADER.Ordinal("SUPPLIER_ID")];
                if (ARTRANS.Ordinal("EDI_ORDER") != -1)
                    ARTRANS[ARTRANS.Ordinal("EDI_ORDER")] = SOHEADER[SOHEADER.Ordinal("EDI_ORDER")];

                ARTRANS.SPARE_NUM_1 = SOHEADER.SPARE_NUM_1;
                ARTRANS.SPARE_NUM_2 = SOHEADER.SPARE_NUM_2;
                ARTRANS.SPARE_NUM_3 = SOHEADER.SPARE_NUM_3;
                ARTRANS.SPARE_NUM_4 = SOHEADER.SPARE_NUM_4;
                ARTRANS.SPARE_NUM_5 = SOHEADER.SPARE_NUM_5;
                ARTRANS.SPARE_NUM_6 = SOHEADER.SPARE_NUM_6;
                ARTRANS.SPARE_DATE_1 = SOHEADER.SPARE_DATE_1;
                ARTRANS.SPARE_STR = SOHEADER.SPARE_STR;
                ARTRANS.WAREHOUSE = SOHEADER.WAREHOUSE;
                ARTRANS.AGE = FUTURE_PERIOD ? -1 : 0;
                ARTRANS.DEFER_PERIODS = 0;
                // Period and year start from the debtor calendar. A future-period posting moves
                // the period on by one and keeps AGE at -1.
                ARTRANS.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
                ARTRANS.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;

                if (FUTURE_PERIOD) { ARTRANS.PERIOD_RAISED++; ARTRANS.AGE = -1; }

                // Rolls the period over into the next year. Example: with SYSCONT.PERIODS 12,
                // period 12 in future mode becomes 13, so it resets to 1 and YEAR_RAISED goes up
                // by one.
                if (ARTRANS.PERIOD_RAISED > SYSCONT.PERIODS)
                {
                    ARTRANS.PERIOD_RAISED = 1;
                    ARTRANS.YEAR_RAISED++;
                }

                // The SYSEXCHN sell rate is used only when MOVE_RATE is "Y" and the debtor's
                // exchange type is 1 to 5. Every other case keeps the debtor's exchange code and
                // the rate stored on the order.
                if (MOVE_RATE.Equals("Y"))
                {
                    if (ARMASTER.EXCHANGE_TYPE >= 1 && ARMASTER.EXCHANGE_TYPE <= 5)
                    {
                        ARTRANS.EXCHANGE_CODE = SYSEXCHN.CODE;
                        // The sell rate columns are three apart, starting at
                        // sysexchn_SELL_RATE1_Ord. Type 1 reads offset 0, type 2 reads offset 3,
                        // and type 5 reads offset 12.
                        FIELDINDEX = (ARMASTER.EXCHANGE_TYPE - 1) * 3;
                        ARTRANS.INVOICE_RATE = Convert.ToDecimal(SYSEXCHN[sysexchn_SELL_RATE1_Ord + (int)FIELDINDEX]);
                    }
                    else
                    {
                        ARTRANS.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE;
                        ARTRANS.INVOICE_RATE = SOHEADER.EXCHANGE_RATE;
                    }
                }
                else
                {
                    ARTRANS.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE;
                    ARTRANS.INVOICE_RATE = SOHEADER.EXCHANGE_RATE;
                }

                ARTRANS.CHARGE_TYPE = SOHEADER.CHARGE_TYPE;
                ARTRANS.CHARGE_RATE = SOHEADER.CHARGE_RATE;
                ARTRANS.DELIVERY_RUN = SOHEADER.DELIVERY_RUN;
                ARTRANS.DROP_SEQ = SOHEADER.DROP_SEQ;
                ARTRANS.CALL_ID = SOHEADER.CALL_ID;
                ARTRANS.EXPORT_DEBTOR = SOHEADER.EXPORT_DEBTOR;
                ARTRANS.CON_NOTE_NO = SOHEADER.CON_NOTE_NO;
                ARTRANS.SHIP_DETAILS = SOHEADER.SHIP_DETAILS;
                ARTRANS.CREATED_BY = SOHEADER.CREATED_BY;
                // All money totals start at zero here. For "DI", ZeroSysdttax_CL later subtracts
                // line tax from these tax totals.
                ARTRANS.GROSS = 0;
                ARTRANS.COST = 0;
                ARTRANS.NETT = 0;
                ARTRANS.DISCOUNT = 0;
                ARTRANS.TAX_AMOUNT1 = 0;
                ARTRANS.TAX_AMOUNT2 = 0;
                ARTRANS.TAX_AMOUNT3 = 0;
                ARTRANS.TAX_AMOUNT4 = 0;
                ARTRANS.TAX_AMOUNT5 = 0;
                ARTRANS.TAX_AMOUNT6 = 0;
                ARTRANS.TAX = 0;
                ARTRANS.FREIGHT = 0;
                ARTRANS.FREIGHT_TAX = 0;
                ARTRANS.STATE_AMOUNT = 0;
                ARTRANS.TAX_EXEMPTION1 = SOHEADER.TAX_EXEMPTION1;
                ARTRANS.TAX_EXEMPTION2 = SOHEADER.TAX_EXEMPTION2;
                ARTRANS.TAX_EXEMPTION3 = SOHEADER.TAX_EXEMPTION3;
                ARTRANS.TAX_EXEMPTION4 = SOHEADER.TAX_EXEMPTION4;
                ARTRANS.TAX_EXEMPTION5 = SOHEADER.TAX_EXEMPTION5;
                ARTRANS.TAX_EXEMPTION6 = SOHEADER.TAX_EXEMPTION6;
                ARTRANS.TAX_DEL_STATE = SOHEADER.TAX_DEL_STATE;
                ARTRANS.EDIT_STATUS = 11;
                ARTRANS.ACTIVE = "Y";
                // The record is saved before the service call records are pointed at
                // ARTRANS.TRAN_NO, and it is unlocked only after that.
                ARTRANS.Save();

                // Both called methods repeat this same condition, so they give the same result
                // when called on their own.
                if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL &&
                    !StringEx.IsBlank(SOHEADER.CALL_ID))
                {
                    UpdateSmcurent();
                    UpdateSmhistry();
                }

                ARTRANS.Unlock();
            }
            catch (Exception e)
            {
                dataClass.logTrace.WriteException(e);
                TranUpdateException("ZALROTIX.CreateArtrans: Ex: " + e.Message.ToString());
            }

            // This sits outside the try, so the calendar document entry is recorded even when the
            // transaction update threw.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed()) {
                sysCalendarModule.CLNDR_DOCUMENT_CREATED(
                    sysCalendarModule.GetDrModuleCode(), SOHEADER.DEBTOR, "DI", sInvoiceNumber);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArtrans - LogPoint: 59999");
        }

        /// <summary>
        /// Looks up the service call by exact match on SOHEADER.CALL_ID, setting the shared FOUND
        /// flag. The record is switched only while it still refers to this order: INITIALTYPE "O"
        /// and REFERENCE equal to ORDER_NO. REFERENCE then becomes the invoice number and
        /// INITIALTYPE becomes "I", so a second call finds type "I" and changes nothing.
        /// </summary>
        internal void UpdateSmcurent()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmcurent - LogPoint: 50000");
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL &&
                !StringEx.IsBlank(SOHEADER.CALL_ID))
            {
                SMCURENT.Clear();
                SMCURENT.ID = SOHEADER.CALL_ID;
                SMCURENT.Find(ref FOUND, EQ, 1);
                if (FOUND && SMCURENT.INITIALTYPE.Equals("O") &&
                    SMCURENT.REFERENCE.Equals(SOHEADER.ORDER_NO))
                {
                    SMCURENT.Reread();
                    SMCURENT.REFERENCE = ARTRANS.TRAN_NO;
                    SMCURENT.INITIALTYPE = "I";
                    SMCURENT.Save();
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmcurent - LogPoint: 59999");
        }

        /// <summary>
        /// Applies the same lookup and the same order-to-invoice switch as UpdateSmcurent, this
        /// time to the history record.
        /// </summary>
        internal void UpdateSmhistry()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmhistry - LogPoint: 50000");
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL &&
                !StringEx.IsBlank(SOHEADER.CALL_ID))
            {
                SMHISTRY.Clear();
                SMHISTRY.ID = SOHEADER.CALL_ID;
                SMHISTRY.Find(ref FOUND, EQ, 1);
                if (FOUND && SMHISTRY.INITIALTYPE.Equals("O") &&
                    SMHISTRY.REFERENCE.Equals(SOHEADER.ORDER_NO))
                {
                    SMHISTRY.Reread();
                    SMHISTRY.REFERENCE = ARTRANS.TRAN_NO;
                    SMHISTRY.INITIALTYPE = "I";
                    SMHISTRY.Save();
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmhistry - LogPoint: 59999");
        }

        /// <summary>
        /// Zeroes the money fields on the current line buffer and reduces the quantities to what is
        /// still outstanding. Example: customer ordered 10 and shipped 4, so CUST_ORD_QTY becomes 6
        /// and CUST_SHIP_QTY becomes 0. ORD_QTY takes the backorder quantity. Nothing is saved
        /// here.
        /// </summary>
        internal void ResetSodetail()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ResetSodetail - LogPoint: 50000");
            SODETAIL.GROSS = 0;
            SODETAIL.DISCOUNT = 0;
            SODETAIL.TAX = 0;
            SODETAIL.EXTENSION = 0;
            SODETAIL.ORD_QTY = SODETAIL.BO_QTY;
            SODETAIL.QUANTITY = 0;
            SODETAIL.CUST_ORD_QTY = SODETAIL.CUST_ORD_QTY - SODETAIL.CUST_SHIP_QTY;
            SODETAIL.CUST_SHIP_QTY = 0;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ResetSodetail - LogPoint: 59999");
        }

        /// <summary>
        /// Positions copy slots 0 to 5 on the "SO" tax records for tax indexes 1 to 6 of the
        /// current order line, each by exact key. Each Find overwrites the shared FOUND flag, so
        /// after the loop it reflects only index 6.
        /// </summary>
        internal void BackupSysdttaxRecords()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.BackupSysdttaxRecords - LogPoint: 50000");
            for (int loop = 1; loop < 7; loop++)
            {
                SYSDTTAXCOPIES[loop - 1].Clear();
                SYSDTTAXCOPIES[loop - 1].TRAN_TYPE = "SO";
                SYSDTTAXCOPIES[loop - 1].CODE = SODETAIL.ORDER_NO;
                SYSDTTAXCOPIES[loop - 1].LINE = SODETAIL.LINE_NO;
                SYSDTTAXCOPIES[loop - 1].TAX_INDEX_NO = loop;
                SYSDTTAXCOPIES[loop - 1].Find(ref FOUND, EQ, 1);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.BackupSysdttaxRecords - LogPoint: 59999");
        }

        /// <summary>
        /// Defaults to zeroing the records as well as reducing the totals.
        /// </summary>
        internal void ZeroSysdttax_CL(string sTranType, string sCode, decimal dLine)
        {
            ZeroSysdttax_CL(sTranType, sCode, dLine, true);
        }
        /// <summary>
        /// Collects every SYSDTTAX record for one transaction type, code and line, adding up the
        /// amounts per tax index and in total. When bZeroSysdttax is true, each record's amounts
        /// are cleared and saved. The totals are then subtracted from SOHEADER for "SO" or from
        /// ARTRANS for "DI", and that record is saved. Any other type only has its records changed.
        /// With false, the tax records stay as they are but the totals are still reduced.
        /// </summary>
        internal void ZeroSysdttax_CL(string sTranType, string sCode, decimal dLine,bool bZeroSysdttax)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Zerosysdttax_CL - LogPoint: 50000");
            int kk;
            decimal LineTax;
            // Seven slots let tax index kk go straight into Tax[kk]. Slot 0 is never filled.
            decimal[] Tax = new decimal[7];
            LineTax = 0;
            bool bFound;

            for (int iIndex = 0; iIndex < 7; iIndex++)
                Tax[iIndex] = 0;

            SYSDTTAX.Clear();
            SYSDTTAX.TRAN_TYPE = sTranType;
            SYSDTTAX.CODE = sCode;
            SYSDTTAX.LINE = dLine;
            bFound = false;
            // GE finds the first record at or after the key, and GT below steps to the next one.
            // The three checks end the scan as soon as the type, code or line changes.
            SYSDTTAX.Find(ref bFound, GE, 1);
            while (bFound)
            {
                if (!SYSDTTAX.TRAN_TYPE.Equals(sTranType)) break;
                if (!SYSDTTAX.CODE.Equals(sCode)) break;
                if (SYSDTTAX.LINE != dLine) break;
                // The record is reread only when it will be changed and saved.
                if (bZeroSysdttax) SYSDTTAX.Reread();
                kk = (int)SYSDTTAX.TAX_INDEX_NO;
                // Indexes outside 1 to 6 are skipped and add nothing to LineTax. Example: 5 at
                // index 1 and 2.5 at index 3 give Tax[1] = 5, Tax[3] = 2.5 and LineTax = 7.5.
                if (kk >= 1 && kk <= 6)
                {
                    Tax[kk] = SYSDTTAX.AMOUNT;
                    LineTax += Tax[kk];
                }
                if (bZeroSysdttax)
                {
                    SYSDTTAX.AMOUNT = 0;
                    SYSDTTAX.EX_AMOUNT = 0;
                    SYSDTTAX.AMOUNT_OVERRIDE = "N";
                    SYSDTTAX.Save();
                }
                SYSDTTAX.Find(ref bFound, GT, 1);
            }

            // Continuing the example for "SO": SOHEADER.TAX drops by 7.5, TAX_AMOUNT1 by 5 and
            // TAX_AMOUNT3 by 2.5.
            if (sTranType.Equals("SO"))
            {
                SOHEADER.TAX -= LineTax;
                SOHEADER.TAX_AMOUNT1 -= Tax[1];
                SOHEADER.TAX_AMOUNT2 -= Tax[2];
                SOHEADER.TAX_AMOUNT3 -= Tax[3];
                SOHEADER.TAX_AMOUNT4 -= Tax[4];
                SOHEADER.TAX_AMOUNT5 -= Tax[5];
                SOHEADER.TAX_AMOUNT6 -= Tax[6];
                SOHEADER.Save();
            }
            if (sTranType.Equals("DI"))
            {
                ARTRANS.TAX -= LineTax;
                ARTRANS.TAX_AMOUNT1 -= Tax[1];
                ARTRANS.TAX_AMOUNT2 -= Tax[2];
                ARTRANS.TAX_AMOUNT3 -= Tax[3];
                ARTRANS.TAX_AMOUNT4 -= Tax[4];
                ARTRANS.TAX_AMOUNT5 -= Tax[5];
                ARTRANS.TAX_AMOUNT6 -= Tax[6];
                ARTRANS.Save();
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Zerosysdttax_CL - LogPoint: 59999");
        }

        /// <summary>
        /// Marks the line as status 6 (released). Extension, volume and weight are added to the
        /// running order totals only for lines that are not components, and only those lines set
        /// ZERO_SYSDTTAX.
        /// </summary>
        internal void SetSodetailToRelease_CL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetSodetailToRelease_CL - LogPoint: 50000");
            //We will not zero the quantity as it is needed to update piodetal for the
            //Bin Location Picking && update smalloca for the serial/lot numbers

            //Change the Line Status to 6, Released
            SODETAIL_STATUS = 6;
            //No VALUE, vol nor weight for component lines
            if (!IsComponentLine(SODETAIL.L_TYPE))
            {
                ORDER_VALUE_RELEASED += SODETAIL.EXTENSION;
                ORDER_VOLUME_RELEASED += SODETAIL.VOLUME;
                ORDER_WEIGHT_RELEASED += SODETAIL.WEIGHT;
                ZERO_SYSDTTAX = true;
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetSodetailToRelease_CL - LogPoint: 59999");
        }

        /*---------------------------------------------------------------
         * Update SoDetail Record
         */
        internal void UpdateSodetail(ref decimal BO_Rev_Qty)
        {
            // Sets SODETAIL_STATUS for the current line. Lines with no backorder quantity, or
            // whose debtor takes no backorders, are released unless they are freight or other.
            // Those freight and other lines keep whatever status was already set. With
            // release-zero off, a zero-quantity line gets 9. Otherwise, with backordering on, the
            // line gets 7 or 6 depending on slash item and backorder category; with backordering
            // off it gets 6. BO_Rev_Qty is passed by reference and keeps adding across calls.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSodetail - Order: " + SODETAIL.ORDER_NO.TrimEnd() + " Line: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000");
            string sWarehouse = SODETAIL.WAREHOUSE;
            string sItem = SODETAIL.ITEM;

            // Comment lines take LAST_STATUS, the status given to the line processed just before.
            if (IsComment(sItem))
            {
                SODETAIL_STATUS = LAST_STATUS;
            }
            else
            {
                // Check if the BO QTY is zero or the debtor does NOT take BO's
                if (SODETAIL.BO_QTY == 0 || ARMASTER.TAKES_BO.Equals("N"))
                {
                    //If the system variables state release zero items is set to No,
                    if (!SYSVARS_RELEASE_ZERO.Equals("Y"))
                    {
                        //if there is a quantity on the order line,
                        if (SODETAIL.QUANTITY != 0)
                        {
                            //and the item is not freight or other
                            //Release the record
                            if (!IsFreight(sItem) && !IsOther(sItem))
                                SetSodetailToRelease_CL();
                        }
                        else
                            SODETAIL_STATUS = 9;
                    }
                    else
                    {
                        //Release the record, but not freight & other item's
                        if (!IsFreight(sItem) && !IsOther(sItem))
                        {
                            SetSodetailToRelease_CL();
                        }
                    }
                    
                    // An existing backorder record is flagged for deletion through
                    // DELETE_SOBAKORD. Its quantity counts toward the revision total unless the
                    // item is a slash item.
                    if (FindSobakord(SODETAIL.ORDER_NO, SODETAIL.LINE_NO))
                    {
                        if (!IsSlashItem(sItem))
                        {
                            //Add it to the revision backorder value.
                            BO_Rev_Qty = BO_Rev_Qty + SOBAKORD.BO_QTY;
                        }
                        DELETE_SOBAKORD = true;
                    }
                }
                else
                {
                    //If you are actually backordering order lines,
                    if (SYSCONT_SO_BACKORDER_YN.Equals("Y"))
                    {
                        // and item is a slash item backorder it
                        if (IsSlashItem(sItem)) SODETAIL_STATUS = 7;
                        else
                        {
                            // and backorder category is set to "No Backorder", remove the outstanding
                            // backorder quantity and release the line
                            if (SYSDESC.Found())
                            {
                                // The line is released (6) only when the first five characters of
                                // SYSDESC.VALUE equal "N". Any other value, or no SYSDESC record
                                // at all, backorders it (7). SYSDESC must be positioned by the
                                // caller.
                                if (!StringEx.Mid(SYSDESC.VALUE, 1, 5).Equals("N"))
                                    SODETAIL_STATUS = 7;
                                else SODETAIL_STATUS = 6;
                            }
                            else SODETAIL_STATUS = 7;
                            // Only a line released by category drops its backorder record here.
                            // Slash items never reach this branch.
                            if (SODETAIL_STATUS == 6)
                            {
                                if (FindSobakord(SODETAIL.ORDER_NO, SODETAIL.LINE_NO))
                                {
                                    //Add it to the revision backorder value.
                                    BO_Rev_Qty = BO_Rev_Qty + SOBAKORD.BO_QTY;
                                    DELETE_SOBAKORD = true;
                                }
                            }
                        }
                    }
                    else SODETAIL_STATUS = 6;
                }
            }

            //Set any kit components line to last status
            if (IsComponentLine(SODETAIL.L_TYPE))
                SODETAIL_STATUS = LAST_STATUS;

            // RELEASE_COUNT counts every line, comments included. CTN_COUNT adds up the quantity
            // of backordered lines only. LAST_STATUS is kept for the next comment or component
            // line.
            RELEASE_COUNT++;
            if (SODETAIL_STATUS == 7) CTN_COUNT = CTN_COUNT + SODETAIL.QUANTITY;
            LAST_STATUS = (int)SODETAIL_STATUS;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSodetail - Order: " + SODETAIL.ORDER_NO.TrimEnd() + " Line: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 59999");
        }

        /*
Used to update dependencies of releases. If partially released, will set to remaining backorder amount.
Else if qty on more than one dependency, sets to 0, due to release of partial/all of quantity. 
*/
        internal void UpdateDependencies()
        {
            // The outstanding quantity is the backorder quantity less the warehouse transfer
            // quantity. F and J dependencies of this line above that amount are cut down to it, or
            // deleted when it is zero or below. P dependencies share the amount in scan order.
            // Example: outstanding 10 with P quantities 4, 5 and 3 keeps 4 and 5, cuts the third
            // to 1, and deletes any further P records.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateDependencies - LogPoint: 50000");
            int nSadependRecNo = 0;
            decimal nDepQty = default(decimal);
            decimal nBoQty = SODETAIL.BO_QTY - SODETAIL.WH_TRANSFER_QTY;
            SADEPEND.Clear();
            SADEPEND.RECORD_TYPE = "D";
            SADEPEND.PARENT_TYPE = "S";
            SADEPEND.PARENT_ID = SODETAIL.ORDER_NO;
            SADEPEND.Find(ref FOUND, GE, 1);

            while (FOUND)
            {
                // The scan stops at the first record whose parent order, parent type or record
                // type no longer matches.
                FOUND = SADEPEND.PARENT_ID.CompareTo(SODETAIL.ORDER_NO) == 0;
                if (FOUND) FOUND = SADEPEND.PARENT_TYPE.CompareTo("S") == 0;
                if (FOUND) FOUND = SADEPEND.RECORD_TYPE.CompareTo("D") == 0;
                if (!FOUND) break;
                if (SADEPEND.PARENT_LINE_NO == SODETAIL.LINE_NO)
                {
                    if ( (SADEPEND.CHILD_TYPE.CompareTo("F") == 0) || (SADEPEND.CHILD_TYPE.CompareTo("J") == 0) )
                    {
                        if (SADEPEND.QUANTITY > nBoQty)
                        {
                            SADEPEND.Reread();
                            if (nBoQty <= 0)
                            {
                                // RECNUM is put back after Delete so the buffer keeps its position
                                // for the GT Find at the end of the loop.
                                nSadependRecNo = SADEPEND.RECNUM;
                                SADEPEND.Delete();
                                SADEPEND.RECNUM = nSadependRecNo;
                            }
                            else
                            {
                                SADEPEND.QUANTITY = nBoQty;
                                SADEPEND.Save();
                            }
                            SADEPEND.Unlock();
                        }
                    }
                }
                // nDepQty is the amount already given to earlier P records. Once it reaches the
                // outstanding quantity, every later P record is deleted. When the outstanding
                // quantity is zero or less, even the first P record is deleted.
                if (SADEPEND.PARENT_LINE_NO == SODETAIL.LINE_NO && SADEPEND.CHILD_TYPE.CompareTo("P") == 0)
                {
                    if (nDepQty >= nBoQty)
                    {
                        SADEPEND.Reread();
                        nSadependRecNo = SADEPEND.RECNUM;
                        SADEPEND.Delete();
                        SADEPEND.Unlock();
                        SADEPEND.RECNUM = nSadependRecNo;
                    }
                    else
                    {
                        if (nDepQty + SADEPEND.QUANTITY <= nBoQty)
                            nDepQty = nDepQty + SADEPEND.QUANTITY;
                        else
                        {
                            SADEPEND.Reread();
                            // The record that crosses the limit keeps only the remainder, and
                            // nDepQty is set to the full amount so later P records are deleted.
                            SADEPEND.QUANTITY = nBoQty - nDepQty;
                            SADEPEND.Save();
                            SADEPEND.Unlock();
                            nDepQty = nBoQty;
                        }
                    }
                }
                SADEPEND.Find(ref FOUND, GT, 1);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateDependencies - LogPoint: 59999");
        }
#endregion ZALROTIX_Methods
    }
}
