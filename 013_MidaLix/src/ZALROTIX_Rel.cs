/*
 * Part of the ZALROTIX order-release logic: ReleaseOneOrder turns one sales order into an invoice,
 * and CreateArdetail writes each invoice detail line from the current sales order line, copying
 * its tax records through CopySysdttaxRecords. The Find helpers position the shared record buffers
 * (ARTRANS, SOHEADER, SYSDESC and others) by key and report the result through the shared FOUND
 * field. Each Find overwrites its buffer, so a caller that needs earlier contents must re-find
 * them, as ReleaseOneOrder does for SOHEADER. ReleaseOneOrder also records each invoice's fuel
 * levy flag in the InvoicesLst table.
 */
using System;
using System.Text;
using System.Data;
using Brarara;
using MireFen;
namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Builds one invoice detail record from the SODETAIL buffer, numbered sInvoiceNumber and
        /// dcInvoiceLine. SODETAIL must be on the line being released and ARTRANS on the invoice
        /// header, because the tax copy takes its date, period and year from ARTRANS.
        /// </summary>
        internal void CreateArdetail(string sInvoiceNumber, decimal dcInvoiceLine)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArdetail " +
                " ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString()
                + " - LogPoint: 50000");

            // Clearing first keeps any field not set below from carrying over from the previous
            // invoice line written through this buffer.
            ARDETAIL.Clear();
            ARDETAIL.BRANCH = SODETAIL.BRANCH;
            ARDETAIL.DEBTOR = SODETAIL.DEBTOR;
            ARDETAIL.TRAN_NO = sInvoiceNumber;
            ARDETAIL.LINE_NO = dcInvoiceLine;
            ARDETAIL.L_TYPE = SODETAIL.L_TYPE;
            ARDETAIL.L_SRL = SODETAIL.L_SRL;
            ARDETAIL.L_HIST = SODETAIL.L_HIST;
            ARDETAIL.L_PRINT = SODETAIL.L_PRINT;
            ARDETAIL.ORDER_NO = SODETAIL.ORDER_NO;

            ARDETAIL.ITEM = SODETAIL.ITEM;
            ARDETAIL.DESCRIPTION = SODETAIL.DESCRIPTION;
            ARDETAIL.ORD_QTY = SODETAIL.ORD_QTY;  
            ARDETAIL.QUANTITY = SODETAIL.QUANTITY;
            ARDETAIL.BO_QTY = SODETAIL.BO_QTY;
            ARDETAIL.WEIGHT = SODETAIL.WEIGHT;
            ARDETAIL.VOLUME = SODETAIL.VOLUME;
            ARDETAIL.PRICE_CODE = SODETAIL.PRICE_CODE;
            ARDETAIL.PRICE = SODETAIL.PRICE;
            ARDETAIL.GROSS = SODETAIL.GROSS;
            // Cost comes from THIS_LINE_COST, the cost worked out for this release, not from the
            // order line.
            ARDETAIL.COST = THIS_LINE_COST;
            ARDETAIL.EXTENSION = SODETAIL.EXTENSION;
            ARDETAIL.DISC_PERCENT = SODETAIL.DISC_PERCENT;
            ARDETAIL.BULK_DISC_PERC = SODETAIL.BULK_DISC_PERC;
            ARDETAIL.DISCOUNT = SODETAIL.DISCOUNT;
            ARDETAIL.DISSECTION = SODETAIL.DISSECTION;
            ARDETAIL.DISSECTION_COS = SODETAIL.DISSECTION_COS;
            ARDETAIL.DECIMAL_PLACES = SODETAIL.DECIMAL_PLACES;
            ARDETAIL.ALT_QTY = SODETAIL.ALT_QTY;
            ARDETAIL.CONV_FACTOR = SODETAIL.CONV_FACTOR;
            ARDETAIL.SUPP_SA_EXTRA = SODETAIL.SUPP_SA_EXTRA;
            ARDETAIL.WAREHOUSE = SODETAIL.WAREHOUSE;
            ARDETAIL.DELIVERY_DATE = SODETAIL.DELIVERY_DATE;
            ARDETAIL.PRICE_OVERRIDE = SODETAIL.PRICE_OVERRIDE;
            ARDETAIL.CHARGE_TYPE = SODETAIL.CHARGE_TYPE;
            // ORIG_COST is kept only when it differs from the cost used. For example, ORIG_COST
            // 10.00 with THIS_LINE_COST 9.50 stores 10.00, while 10.00 and 10.00 store zero.
            if (ORIG_COST != THIS_LINE_COST)
                ARDETAIL.ORIG_COST = ORIG_COST;
            else
                ARDETAIL.ORIG_COST = decimal.Zero;
            ARDETAIL.USED_PRICE = SODETAIL.USED_PRICE;
            ARDETAIL.CUST_VOLUME = SODETAIL.CUST_VOLUME;
            ARDETAIL.CUST_ORD_QTY = SODETAIL.CUST_ORD_QTY;
            ARDETAIL.CUST_SHIP_QTY = SODETAIL.CUST_SHIP_QTY;
            ARDETAIL.CUST_PRICE = SODETAIL.CUST_PRICE;
            ARDETAIL.CUST_DEC_PLACES = SODETAIL.CUST_DEC_PLACES;
            ARDETAIL.PRICING_UNIT = SODETAIL.PRICING_UNIT;
            ARDETAIL.WARRANTY = SODETAIL.WARRANTY;
            ARDETAIL.WARRANTY_LINK = SODETAIL.WARRANTY_LINK;
            ARDETAIL.WARRANTY_SERIAL = SODETAIL.WARRANTY_SERIAL;
            ARDETAIL.WARRANTY_START = SODETAIL.WARRANTY_START;
            ARDETAIL.WARRANTY_END = SODETAIL.WARRANTY_END;
            ARDETAIL.FAILURE_DATE = SODETAIL.FAILURE_DATE;
            ARDETAIL.REPAIR_DATE = SODETAIL.REPAIR_DATE;
            ARDETAIL.CLAIM_AMOUNT = SODETAIL.CLAIM_AMOUNT;
            ARDETAIL.EQUIPMENT_CODE = SODETAIL.EQUIPMENT_CODE;
            ARDETAIL.EQUIPMENT_SERL = SODETAIL.EQUIPMENT_SERL;
            ARDETAIL.PROMO_PRICE = SODETAIL.PROMO_PRICE;
            // ORIGINAL_LINE and ORIGINAL_QTY are copied by ordinal, and only when ARDETAIL reports
            // an ordinal other than -1 for the column.
            if (!ARDETAIL.Ordinal("ORIGINAL_LINE").Equals(-1))
                ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_LINE")] =
                    SODETAIL[SODETAIL.Ordinal("ORIGINAL_LINE")];
            if (!ARDETAIL.Ordinal("ORIGINAL_QTY").Equals(-1))
                ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_QTY")] =
                    SODETAIL[SODETAIL.Ordinal("ORIGINAL_QTY")];
            ARDETAIL.SPARE_NUM_1 = SODETAIL.SPARE_NUM_1;
            ARDETAIL.SPARE_NUM_2 = SODETAIL.SPARE_NUM_2;
            ARDETAIL.SPARE_NUM_3 = SODETAIL.SPARE_NUM_3;
            ARDETAIL.SPARE_NUM_4 = SODETAIL.SPARE_NUM_4;
            ARDETAIL.SPARE_NUM_5 = SODETAIL.SPARE_NUM_5;
            ARDETAIL.SPARE_NUM_6 = SODETAIL.SPARE_NUM_6;
            ARDETAIL.SPARE_DATE_1 = SODETAIL.SPARE_DATE_1;
            ARDETAIL.SPARE_STR = SODETAIL.SPARE_STR;

            // Marks the record with edit status 11, the same value CopySysdttaxRecords gives the
            // tax records it writes.
            ARDETAIL.EDIT_STATUS = 11;

            // Comment items and component lines get no tax records. All other lines get their tax
            // copied, and the copied total becomes the line tax.
            if (!IsComment(ARDETAIL.ITEM) && !IsComponentLine(ARDETAIL.L_TYPE))
            {
                // Fills nLineTaxAmount slots 1 to 6 and nLineTaxTotal by reference. These are
                // shared fields, so the last line written leaves its tax breakdown in them.
                CopySysdttaxRecords(ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, ARTRANS.DATE_RAISED,
                    ARTRANS.PERIOD_RAISED, ARTRANS.YEAR_RAISED, ref nLineTaxAmount,
                    ref nLineTaxTotal);
                ARDETAIL.TAX = nLineTaxTotal;
            }
            else
            {
                // Resets the shared tax totals so a comment or component line does not keep the
                // previous line's tax. The loop clears indexes 0 to 6, so the array needs at least
                // seven elements.
                nLineTaxTotal = 0;
                for (int n = 0; n <= 6; n++)
                    nLineTaxAmount[n] = 0;
                ARDETAIL.TAX = decimal.Zero;
            }

            // Saved only after TAX is set, so the stored line carries its tax total.
            ARDETAIL.Save();
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArdetail - LogPoint: 59999");
        }

        //Copies Line Tax records in Sysdttax to the invoice
        internal void CopySysdttaxRecords(string sInvoiceNumber, decimal nInvoiceLine, System.DateTime dDateRaised,
            decimal nPeriodRaised, decimal nYearRaised, ref decimal[] nTaxAmount, ref decimal nTaxTotal)
        {
            // Writes each filled SYSDTTAXCOPIES slot as a new tax record against the invoice and
            // returns the amounts. Slot k maps to nTaxAmount[k+1], so indexes 1 to 6 are written
            // and index 0 is untouched. If slots 0 and 2 hold 5.00 and 1.50, then nTaxAmount[1] is
            // 5.00, nTaxAmount[3] is 1.50, the others are zero and nTaxTotal is 6.50.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CopySysdttaxRecords - " +
            "ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString()
            + "  LogPoint: 50000");
            string sInOut = string.Empty, sIncreaseDecrease = string.Empty, sReportType = string.Empty;

            // The in/out, increase/decrease and report-type flags for transaction type "DI" are
            // fetched once and stamped on every copy written below.
            PriceDiscTaxAPI.SetTaxDetailFlags("DI", ref sInOut,
                ref sIncreaseDecrease, ref sReportType);

            // The total restarts at zero so only this line's slots are summed.
            nTaxTotal = decimal.Zero;
            for (int n = 1; n < 7; n++)
            {
                // A RECNUM of zero marks an empty slot. It adds nothing to the total and is not
                // saved.
                if (SYSDTTAXCOPIES[n-1].RECNUM != 0)
                {
                    nTaxAmount[n] = SYSDTTAXCOPIES[n - 1].AMOUNT;
                    nTaxTotal += nTaxAmount[n];
                    SYSDTTAXCOPIES[n - 1].RECNUM = 0;  // Forces a create operation
                    // Restamps the copy as a "DI" record keyed by the invoice number, with the
                    // invoice's date, period and year.
                    SYSDTTAXCOPIES[n - 1].TRAN_TYPE = "DI";
                    SYSDTTAXCOPIES[n - 1].CODE = sInvoiceNumber;
                    SYSDTTAXCOPIES[n - 1].DATE_RAISED = dDateRaised;
                    SYSDTTAXCOPIES[n - 1].PERIOD_RAISED = nPeriodRaised;
                    SYSDTTAXCOPIES[n - 1].YEAR_RAISED = nYearRaised;
                    SYSDTTAXCOPIES[n - 1].IN_OUT = sInOut;
                    SYSDTTAXCOPIES[n - 1].POS_NEG = sIncreaseDecrease;
                    SYSDTTAXCOPIES[n - 1].REPORT_TYPE = sReportType;
                    SYSDTTAXCOPIES[n - 1].EDIT_STATUS = 11;
                    SYSDTTAXCOPIES[n - 1].Save();
                }
                else
                {
                    nTaxAmount[n] = decimal.Zero;
                }
            }
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CopySysdttaxRecords - LogPoint: 59999");            
        }

        /// <summary>
        /// Stock statuses are SYSDESC records of type "SSTAT", so this lookup overwrites the
        /// SYSDESC buffer.
        /// </summary>
        internal bool FindStockStatus(string sStockStatus)
        {
            return (FindSysdesc("SSTAT", sStockStatus));
        }

        /// <summary>
        /// Every Find helper below works the same way: clear the buffer, set the key fields, call
        /// Find with EQ on the given key number, and return FOUND. FOUND is a shared field set by
        /// reference, so it reflects only the latest lookup. ARTRANS is searched by transaction
        /// number on key 3.
        /// </summary>
        internal bool FindArtrans(string sTranNo)
        {
            ARTRANS.Clear();
            ARTRANS.TRAN_NO = sTranNo;
            ARTRANS.Find(ref FOUND, EQ, 3);
            return FOUND;
        }

        internal bool FindArhishea(string sTranNo)
        {
            ARHISHEA.Clear();
            ARHISHEA.TRAN_NO = sTranNo;
            ARHISHEA.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindArmaster(string sCode)
        {
            ARMASTER.Clear();
            ARMASTER.CODE = sCode;
            ARMASTER.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindArsales(string sCode)
        {
            ARSALES.Clear();
            ARSALES.CODE = sCode;
            ARSALES.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindArcarier(string sCode)
        {
            ARCARIER.Clear();
            ARCARIER.CODE = sCode;
            ARCARIER.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindArdissec(string sBranch, string sCode)
        {
            ARDISSEC.Clear();
            ARDISSEC.BRANCH = sBranch;
            ARDISSEC.CODE = sCode;
            ARDISSEC.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        /// <summary>
        /// ARGLINT is matched on transaction and line number through key 3.
        /// </summary>
        internal bool FindArglint(string sTranNo, decimal dcLineNo)
        {
            ARGLINT.Clear();
            ARGLINT.TRAN_NO = sTranNo;
            ARGLINT.LINE_NO = dcLineNo;
            ARGLINT.Find(ref FOUND, EQ, 3);
            return FOUND;
        }

        /// <summary>
        /// Finds the ARDEBSTK record that matches all eight fields exactly on key 1. Blank
        /// arguments are matched as given, not treated as wildcards.
        /// </summary>
        internal bool FindArdebstk(string sBranch, string sDebtor, string sSalesperson, string sDissection,
            string sProductGroup, string sStockCode, string sWarehouse, string sBatch)
        {
            ARDEBSTK.Clear();
            ARDEBSTK.BRANCH = sBranch;
            ARDEBSTK.DEBTOR = sDebtor;
            ARDEBSTK.SALESPERSON = sSalesperson;
            ARDEBSTK.DISSECTION = sDissection;
            ARDEBSTK.PRODUCT_GROUP = sProductGroup;
            ARDEBSTK.STOCK_CODE = sStockCode;
            ARDEBSTK.WAREHOUSE = sWarehouse;
            ARDEBSTK.BATCH = sBatch;
            ARDEBSTK.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSawhouse(string sWarehouse)
        {
            SAWHOUSE.Clear();
            SAWHOUSE.CODE = sWarehouse;
            SAWHOUSE.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        /// <summary>
        /// SAMASTER is searched by warehouse and stock code on key 5.
        /// </summary>
        internal bool FindSamaster(string sWarehouse, string sCode)
        {
            SAMASTER.Clear();
            SAMASTER.WAREHOUSE = sWarehouse;
            SAMASTER.CODE = sCode;
            SAMASTER.Find(ref FOUND, EQ, 5);
            return FOUND;
        }

        internal bool FindSaprdgrp(string sCode)
        {
            SAPRDGRP.Clear();
            SAPRDGRP.CODE = sCode;
            SAPRDGRP.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSabatch(string sWarehouse, string sStockCode, string sBatch)
        {
            SABATCH.Clear();
            SABATCH.WAREHOUSE = sWarehouse;
            SABATCH.STOCK_CODE = sStockCode;
            SABATCH.BATCH = sBatch;
            SABATCH.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSabatext(string sWarehouse, string sStockCode, string sBatch)
        {
            SABATEXT.Clear();
            SABATEXT.WAREHOUSE = sWarehouse;
            SABATEXT.STOCK_CODE = sStockCode;
            SABATEXT.BATCH = sBatch;
            SABATEXT.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSastkloc(string sWarehouse, string sStockCode, string sBatch,
            string sLocation)
        {
            SASTKLOC.Clear();
            SASTKLOC.WAREHOUSE = sWarehouse;
            SASTKLOC.STOCK_CODE = sStockCode;
            SASTKLOC.BATCH = sBatch;
            SASTKLOC.LOCATION = sLocation;
            SASTKLOC.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        /// <summary>
        /// Both SACUSSTK lookups share one buffer. This one matches the base stock code on key 2,
        /// and FindSacusstkByCustSC matches the customer's own stock code on key 4.
        /// </summary>
        internal bool FindSacusstkByBaseSC(string sCustomer, string sStockCode)
        {
            SACUSSTK.Clear();
            SACUSSTK.CUSTOMER = sCustomer;
            SACUSSTK.STOCK_CODE = sStockCode;
            SACUSSTK.Find(ref FOUND, EQ, 2);
            return FOUND;
        }

        internal bool FindSacusstkByCustSC(string sCustomer, string sCustStockCode)
        {
            SACUSSTK.Clear();
            SACUSSTK.CUSTOMER = sCustomer;
            SACUSSTK.CUST_STOCK_CODE = sCustStockCode;
            SACUSSTK.Find(ref FOUND, EQ, 4);
            return FOUND;
        }

        internal bool FindSysdesc(string sRecordType, string sCode)
        {
            SYSDESC.Clear();
            SYSDESC.RECORD_TYPE = sRecordType;
            SYSDESC.CODE = sCode;
            SYSDESC.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        /// <summary>
        /// A SYSDTTAX record is identified by transaction type, transaction number, line and tax
        /// index together.
        /// </summary>
        internal bool FindSysdttax(string sTranType, string sTranNo, decimal dcLineNo, int iTaxCode)
        {
            SYSDTTAX.Clear();
            SYSDTTAX.TRAN_TYPE = sTranType;
            SYSDTTAX.CODE = sTranNo;
            SYSDTTAX.LINE = dcLineNo;
            SYSDTTAX.TAX_INDEX_NO = iTaxCode;
            SYSDTTAX.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSysbrnch(string sBranch)
        {
            SYSBRNCH.Clear();
            SYSBRNCH.BRANCH = sBranch;
            SYSBRNCH.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSysvars(string sName)
        {
            SYSVARS.Clear();
            SYSVARS.NAME = sName;
            SYSVARS.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSysexchn(string sCode)
        {
            SYSEXCHN.Clear();
            SYSEXCHN.CODE = sCode;
            SYSEXCHN.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        /// <summary>
        /// SOHEADER is searched by order number on key 2. ReleaseOneOrder calls this when its
        /// SOHEADER buffer is not on the order being released.
        /// </summary>
        internal bool FindSoheader(string sOrderNo)
        {
            SOHEADER.Clear();
            SOHEADER.ORDER_NO = sOrderNo;
            SOHEADER.Find(ref FOUND, EQ, 2);
            return FOUND;
        }

        internal bool FindSobakord(string sOrderNo, decimal dLineNo)
        {
            SOBAKORD.Clear();
            SOBAKORD.ORDER_NO = sOrderNo;
            SOBAKORD.LINE_NO = dLineNo;
            SOBAKORD.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSmcuspro(string sDebtor, string sCode)
        {
            SMCUSPRO.Clear();
            SMCUSPRO.CUSTOMER_CODE = sDebtor;
            SMCUSPRO.STOCK_CODE = sCode;
            SMCUSPRO.Find(ref FOUND, EQ, 1);
            return FOUND;
        }   // FindSmcuspro

        internal bool FindSmwkshis(DateTime dttmWeekEndDate, string sWarehouse, string sStockCode,
            string sDebtor)
        {
            SMWKSHIS.Clear();
            SMWKSHIS.WEEK_END_DATE = dttmWeekEndDate;
            SMWKSHIS.WAREHOUSE = sWarehouse;
            SMWKSHIS.STOCK_CODE = sStockCode;
            SMWKSHIS.CUSTOMER = sDebtor;
            SMWKSHIS.Find(ref FOUND, EQ, 1);
            return FOUND;
        }  // FindSmwkshis

        /// <summary>
        /// Releases one order to an invoice. A blank sInvoiceNumber is allocated here and handed
        /// back through the ref parameter. A non-blank one adds the order to that existing invoice.
        /// </summary>
        internal void ReleaseOneOrder(string sOrderNumber, ref string sInvoiceNumber)
        {

            string sUseFuelLevy;
            System.Data.DataRow dr;

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOneOrder - LogPoint: 50000");


            // Shared release state is reset first, because every step below reads and updates it.
            InitialiseReleaseVariables();

            // The number is trimmed before the blank test, so an all-space value also gets a newly
            // allocated number.
            if (sInvoiceNumber.Trim().Equals(string.Empty)) {
                sInvoiceNumber = AllocateInvoiceNumber(sOrderNumber); }
            // The header must exist before the lines are released, because CreateArdetail reads
            // the ARTRANS date, period and year for each line's tax records.
            CreateArtrans(sInvoiceNumber);
            ReleaseOrderLines(sOrderNumber, sInvoiceNumber);
            CheckCancelInvoice(sOrderNumber, sInvoiceNumber);
            UpdateSoheader(sInvoiceNumber);

            // The header update runs when an existing invoice is being updated or when
            // transactions are not skipped. SYSVARS is reread before the statement and unlocked
            // after it.
            if (UPDATING_INVOICE || !SKIP_TRANS)
            {
                try
                {
                    SYSVARS.Clear();
                    SYSVARS.Reread();
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARTRANS SET ");
                    // When one invoice collects several orders and this call is adding to it, the
                    // customer order reference is replaced by 'MULTIPLE S/ORDERS' in the same
                    // statement.
                    if (ONE_INVOICE && UPDATING_INVOICE)
                        sSQLUpdate.Append("[CUST_ORDER] = 'MULTIPLE S/ORDERS', ");
                    sSQLUpdate.Append("[ACTIVE] = 'N' WHERE [TRAN_NO] = @Param");
                    // The invoice number is passed as the @Param value, not built into the SQL
                    // text.
                    dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARTRANS.TRAN_NO);
                    SYSVARS.Unlock();
                }
                catch (Exception e)
                {
                    dataClass.logTrace.WriteException(e);
                    // A failed update is logged and then passed to TranUpdateException with this
                    // method's name in the message.
                    TranUpdateException("ZALROTIX.ReleaseOneOrder: Ex: " + e.Message.ToString());
                }
            }

            if (!SKIP_TRANS)
                UpdateArmasterSQL();

            if (!SKIP_TRANS)
                ApplyReceiptToInvoice(sOrderNumber, sInvoiceNumber);

            // An invoice that ends with zero nett and zero detail lines is cancelled. This check
            // comes after the receipt is applied.
            if (!SKIP_TRANS && ((ARTRANS.NETT == decimal.Zero) && (ARTRANS.DETAIL_LINES == decimal.Zero)))
            {
                CancelInvoice();
            }

            if (!SKIP_TRANS)
            {
                // Earlier steps may have moved the SOHEADER buffer, so it is found again unless it
                // is still on this order.
                if ((!SOHEADER.Found() || !SOHEADER.ORDER_NO.Equals(sOrderNumber)))
                    FindSoheader(sOrderNumber);
                sUseFuelLevy = SOHEADER.USE_FUEL_LEVY;
                // Rows.Find needs InvoicesLst to have a primary key, and the lookup here uses
                // TRAN_NO. An invoice seen for the first time gets a row holding this order's fuel
                // levy flag.
                dr = InvoicesLst.Rows.Find(ARTRANS.TRAN_NO);
                if (dr == null)
                {
                    InvoicesLst.Rows.Add(ARTRANS.TRAN_NO, sUseFuelLevy);
                    InvoicesLst.AcceptChanges();

                }
                else
                {
                    // A "Y" from any order on the invoice always overwrites the stored flag. An
                    // "N" is written only when the stored value fails the StringEx.In test against
                    // "YN".
                    if (sUseFuelLevy.Equals("Y"))
                    {
                        dr["FUEL_LEVY"] = "Y";
                        // AcceptChanges leaves the edited row and the table marked unchanged after
                        // each update.
                        dr.AcceptChanges();
                        InvoicesLst.AcceptChanges();
                    }
                    else if (sUseFuelLevy.Equals("N")
                        && !StringEx.In(DataColumnEx.GetString(dr, "FUEL_LEVY"), 1, "YN"))
                    {
                        dr["FUEL_LEVY"] = "N";
                        dr.AcceptChanges();
                        InvoicesLst.AcceptChanges();
                    }

                }

            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOneOrder - LogPoint: 59999"); 

        }  //  procedure ReleaseOneOrder
    }  //  class ZALROTIX

}  //  namespace
