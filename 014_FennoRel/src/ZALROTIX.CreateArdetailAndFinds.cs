/*
 * Builds invoice detail and tax records from the current sales-order line, offers keyed
 * single-record lookups over many tables, and drives the release of one sales order into an
 * invoice. Each Find method clears its table buffer, sets the key fields, calls Find with EQ and a
 * key number, and returns the shared FOUND flag, leaving any matched record loaded in that buffer.
 * CreateArdetail reads the SODETAIL and ARTRANS buffers already loaded and fills the shared
 * line-tax array and total through CopySysdttaxRecords. ReleaseOneOrder runs the release steps in
 * a fixed order, then records each invoice's fuel-levy flag in InvoicesLst.
 */
using System;
using System.Text;
using System.Data;
using BridaRex;
using Brarara;
using MireFen;
using System.Linq;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Builds and saves one ARDETAIL row from the SODETAIL record currently loaded, keyed by
        /// the given invoice number and line. The caller must already have set SODETAIL, ARTRANS,
        /// THIS_LINE_COST and ORIG_COST. The tax step overwrites the shared nLineTaxAmount and
        /// nLineTaxTotal, so they hold this line's tax once the method returns.
        /// </summary>
        internal void CreateArdetail(string sInvoiceNumber, decimal dcInvoiceLine)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArdetail  ORDER: " +
                SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000");
            // Clearing first stops fields from the previously saved detail row from carrying into
            // this one.
            ARDETAIL.Clear();
            ARDETAIL.BRANCH = SODETAIL.BRANCH;
            ARDETAIL.DEBTOR = SODETAIL.DEBTOR;

            ARDETAIL.TRAN_NO = sInvoiceNumber;
            ARDETAIL.LINE_NO = dcInvoiceLine;
            ARDETAIL.L_TYPE = SODETAIL.L_TYPE;
            ARDETAIL.L_SRL = SODETAIL.L_SRL;
            ARDETAIL.L_HIST = SODETAIL.L_HIST;
            ARDETAIL.L_PRINT = SODETAIL.L_PRINT;

            // copy in order details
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
            // Cost is taken from THIS_LINE_COST, not from SODETAIL, so it must be worked out for
            // this line before the call.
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
            // ORIG_COST is stored only when it differs from the cost used. For example, ORIG_COST
            // 12.50 with THIS_LINE_COST 10.00 stores 12.50, while equal values store zero.
            if (ORIG_COST != THIS_LINE_COST) ARDETAIL.ORIG_COST = ORIG_COST;
            else ARDETAIL.ORIG_COST = decimal.Zero;
            ARDETAIL.USED_PRICE = SODETAIL.USED_PRICE;

            // customer stock codes fields
            ARDETAIL.CUST_VOLUME = SODETAIL.CUST_VOLUME;
            ARDETAIL.CUST_ORD_QTY = SODETAIL.CUST_ORD_QTY;
            ARDETAIL.CUST_SHIP_QTY = SODETAIL.CUST_SHIP_QTY;
            ARDETAIL.CUST_PRICE = SODETAIL.CUST_PRICE;
            ARDETAIL.CUST_DEC_PLACES = SODETAIL.CUST_DEC_PLACES;
            ARDETAIL.PRICING_UNIT = SODETAIL.PRICING_UNIT;

            // warranty fields
            ARDETAIL.WARRANTY = SODETAIL.WARRANTY;
            ARDETAIL.WARRANTY_LINK = SODETAIL.WARRANTY_LINK;
            ARDETAIL.WARRANTY_SERIAL = SODETAIL.WARRANTY_SERIAL;
            ARDETAIL.WARRANTY_START = SODETAIL.WARRANTY_START;
            ARDETAIL.WARRANTY_END = SODETAIL.WARRANTY_END;
            ARDETAIL.FAILURE_DATE = SODETAIL.FAILURE_DATE;
            ARDETAIL.REPAIR_DATE = SODETAIL.REPAIR_DATE;
            ARDETAIL.CLAIM_AMOUNT = SODETAIL.CLAIM_AMOUNT;

            // equipment fields
            ARDETAIL.EQUIPMENT_CODE = SODETAIL.EQUIPMENT_CODE;
            ARDETAIL.EQUIPMENT_SERL = SODETAIL.EQUIPMENT_SERL;

            // promotion field
            ARDETAIL.PROMO_PRICE = SODETAIL.PROMO_PRICE;

            // change request fields
            if (ARDETAIL.Ordinal("ORIGINAL_LINE") != -1) ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_LINE")] = SODETAIL[SODETAIL.Ordinal("ORIGINAL_LINE")];
            if (ARDETAIL.Ordinal("ORIGINAL_QTY") != -1) ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_QTY")] = SODETAIL[SODETAIL.Ordinal("ORIGINAL_QTY")];

            ARDETAIL.SPARE_NUM_1 = SODETAIL.SPARE_NUM_1;
            ARDETAIL.SPARE_NUM_2 = SODETAIL.SPARE_NUM_2;
            ARDETAIL.SPARE_NUM_3 = SODETAIL.SPARE_NUM_3;
            ARDETAIL.SPARE_NUM_4 = SODETAIL.SPARE_NUM_4;
            ARDETAIL.SPARE_NUM_5 = SODETAIL.SPARE_NUM_5;
            ARDETAIL.SPARE_NUM_6 = SODETAIL.SPARE_NUM_6;
            ARDETAIL.SPARE_DATE_1 = SODETAIL.SPARE_DATE_1;
            ARDETAIL.SPARE_STR = SODETAIL.SPARE_STR;

            // CopySysdttaxRecords stamps the same status on the tax records it creates for this
            // line.
            ARDETAIL.EDIT_STATUS = 11;
            // updated the tax fields..
            // if the item is not a comment line calculate the taxes, otherwise
            // the tax records will have tax amounts from previous lines...
            if (!IsComment(ARDETAIL.ITEM) && !IsComponentLine(ARDETAIL.L_TYPE))
            {
                // Copy amounts land in nLineTaxAmount slots 1 to 6, and their sum becomes this
                // line's TAX.
                CopySysdttaxRecords(ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO,
                                    ARTRANS.DATE_RAISED, ARTRANS.PERIOD_RAISED, ARTRANS.YEAR_RAISED, ref nLineTaxAmount, ref nLineTaxTotal);
                ARDETAIL.TAX = nLineTaxTotal;
            }
            else
            {
                nLineTaxTotal = 0;
                // The loop clears slots 0 to 6, while CopySysdttaxRecords writes only slots 1 to
                // 6.
                for (int i = 0; i < 7; i++) nLineTaxAmount[i] = 0;
                ARDETAIL.TAX = decimal.Zero;

            }
            // Saving comes after TAX is set, so the stored row carries this line's tax total.
            ARDETAIL.Save();
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArdetail - LogPoint: 59999");
        }

        /// <summary>
        /// Turns each filled SYSDTTAXCOPIES entry into an invoice tax record by re-keying it to the
        /// invoice and saving it, and collects the amounts. An entry with RECNUM 0 counts as an
        /// empty slot. Copy i-1 maps to nTaxAmount[i], so the array needs at least seven elements
        /// and slot 0 is left alone. Example: copies holding 5 and 2.5 at positions 0 and 2 give
        /// nTaxAmount[1] = 5, nTaxAmount[3] = 2.5, the other slots 0 and nTaxTotal = 7.5.
        /// </summary>
        internal void CopySysdttaxRecords(string sInvoiceNumber, decimal nInvoiceLine,
            DateTime dDateRaised, decimal nPeriodRaised, decimal nYearRaised,
            ref decimal[] nTaxAmount, ref decimal nTaxTotal)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CopySysdttaxRecords - ORDER: " +
                SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + "  LogPoint: 50000");
            // create artax copies of sytax records...
            string sInOut = String.Empty;
            string sPosNeg = String.Empty;
            string sReportType = String.Empty;
            // The in/out, sign and report-type flags for transaction type "DI" are worked out once
            // and written onto every copied record.
            PriceDiscTaxAPI.SetTaxDetailFlags("DI", ref sInOut, ref sPosNeg, ref sReportType);
            // The total is reset before the loop, so it reflects only this call's copies.
            nTaxTotal = 0;
            for (int i = 1; i < 7; i++)
            {
                if (SYSDTTAXCOPIES[i - 1].RECNUM != 0)
                {
                    nTaxAmount[i] = SYSDTTAXCOPIES[i - 1].AMOUNT;
                    nTaxTotal += nTaxAmount[i];
                    // blanked the key fields, created artax from sytax
                    SYSDTTAXCOPIES[i - 1].RECNUM = 0;
                    SYSDTTAXCOPIES[i - 1].TRAN_TYPE = "DI";
                    SYSDTTAXCOPIES[i - 1].CODE = sInvoiceNumber;
                    SYSDTTAXCOPIES[i - 1].DATE_RAISED = dDateRaised;
                    SYSDTTAXCOPIES[i - 1].PERIOD_RAISED = nPeriodRaised;
                    SYSDTTAXCOPIES[i - 1].YEAR_RAISED = nYearRaised;
                    SYSDTTAXCOPIES[i - 1].IN_OUT = sInOut;
                    SYSDTTAXCOPIES[i - 1].POS_NEG = sPosNeg;
                    SYSDTTAXCOPIES[i - 1].REPORT_TYPE = sReportType;
                    SYSDTTAXCOPIES[i - 1].EDIT_STATUS = 11;
                    SYSDTTAXCOPIES[i - 1].Save();

                }
                else
                {
                    // Zeroing an empty slot stops it from keeping an amount left by a previous
                    // line.
                    nTaxAmount[i] = 0;
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CopySysdttaxRecords - LogPoint: 59999");
        }

        /// <summary>
        /// A stock status is held as a SYSDESC row of record type "SSTAT".
        /// </summary>
        internal bool FindStockStatus(string sStockStatus)
        {
            return FindSysdesc("SSTAT" , sStockStatus);
        }

        /// <summary>
        /// Matches TRAN_NO on key 3. FOUND is a shared field, so the next Find call overwrites the
        /// result, and the matched row stays in ARTRANS for later reads.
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

        /// <summary>
        /// Both branch and code must match, because the two together form the key.
        /// </summary>
        internal bool FindArdissec(string sBranch, string sCode)
        {
            ARDISSEC.Clear();
            ARDISSEC.BRANCH = sBranch;
            ARDISSEC.CODE = sCode;
            ARDISSEC.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindArglint(string sTranNo, decimal dcLineNo)
        {
            ARGLINT.Clear();
            ARGLINT.TRAN_NO = sTranNo;
            ARGLINT.LINE_NO = dcLineNo;
            ARGLINT.Find(ref FOUND, EQ, 3);
            return FOUND;
        }

        /// <summary>
        /// All eight arguments form the lookup key and must match exactly as passed.
        /// </summary>
        internal bool FindArdebstk(string sBranch, string sDebtor, string sSalesperson, string sDissection, string sProductGroup, string sStockCode, string sWarehouse, string sBatch)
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

        internal bool FindSawhouse( string sWarehouse)
        {
            SAWHOUSE.Clear();
            SAWHOUSE.CODE = sWarehouse;
            SAWHOUSE.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        internal bool FindSamaster(string sWarehouse, string sCode)
        {
            SAMASTER.Clear();
            SAMASTER.WAREHOUSE = sWarehouse;
            SAMASTER.CODE = sCode;
            // Uses key 5, on warehouse and code.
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

        internal bool FindSahisBud(string type, string warehouse, string stockCode, decimal year)
        {
            SAHISBUD.Clear();
            SAHISBUD.TYPE = type;
            SAHISBUD.WAREHOUSE = warehouse;
            SAHISBUD.STOCK_CODE = stockCode;
            SAHISBUD.YEAR = year;
            SAHISBUD.Find(ref FOUND, EQ, 1);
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

        internal bool FindSastkloc(string sWarehouse, string sStockCode, string sBatch, string sLocation)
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
        /// Looks up a customer stock-code row by the base stock code on key 2. The lookup by the
        /// customer's own code below uses key 4 and the same SACUSSTK buffer, so whichever ran last
        /// decides what the buffer holds.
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
        /// A tax detail row is identified by transaction type, transaction number, line and tax
        /// index.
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

        internal bool FindSoheader(string sOrderNo)
        {
            SOHEADER.Clear();
            SOHEADER.ORDER_NO = sOrderNo;
            // Order numbers are matched on key 2.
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
        }

        internal bool FindSmwkshis(DateTime dttmWeekEndDate, string sWarehouse, string sStockCode, string sDebtor)
        {
            SMWKSHIS.Clear();
            SMWKSHIS.WEEK_END_DATE = dttmWeekEndDate;
            SMWKSHIS.WAREHOUSE = sWarehouse;
            SMWKSHIS.STOCK_CODE = sStockCode;
            SMWKSHIS.CUSTOMER = sDebtor;
            SMWKSHIS.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        /// <summary>
        /// Releases one order into an invoice. If the caller passes a blank invoice number, a new
        /// number is allocated and handed back through the ref parameter. The header is created
        /// before lines are released, and the cancel check and sales-order header update follow the
        /// lines. The account update, receipt application and fuel-levy tracking run only when
        /// SKIP_TRANS is false.
        /// </summary>
        internal void ReleaseOneOrder(string sOrderNumber, ref string sInvoiceNumber, DateTime dtLogonDate)
        {
            string subfuel = "";
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOneOrder - LogPoint: 50000");
            // Per-release state is reset before anything reads it.
            InitialiseReleaseVariables();

            // An invoice number of only whitespace counts as blank.
            if (sInvoiceNumber.Trim().Equals(String.Empty))
            {
                sInvoiceNumber = AllocateInvoiceNumber(sOrderNumber);
            }

            // create new arinvoice header row..
            CreateArtrans(sInvoiceNumber);

            // go release lines from order..
            ReleaseOrderLines(sOrderNumber, sInvoiceNumber);

            // check for completed...if not cancel invoice..
            CheckCancelInvoice(sOrderNumber, sInvoiceNumber);

            // update header...
            UpdateSoheader(sInvoiceNumber);

            // turn off active status when completing the invoicing process
            if (UPDATING_INVOICE || !SKIP_TRANS)
            {
                try
                {
                    // SYSVARS is reread before the ARTRANS statement and unlocked after it. A
                    // failure is logged and passed to TranUpdateException and is not rethrown from
                    // here.
                    SYSVARS.Clear();
                    SYSVARS.Reread();
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARTRANS SET ");
                    // When several orders feed one invoice that is being updated, CUST_ORDER is
                    // replaced by a marker text, because no single order number applies.
                    if (ONE_INVOICE && UPDATING_INVOICE) sSQLUpdate.Append("[CUST_ORDER] = 'MULTIPLE S/ORDERS', ");
                    sSQLUpdate.Append("[ACTIVE] = 'N' WHERE [TRAN_NO] = @Param");
                    // The @Param placeholder takes the current ARTRANS transaction number.
                    dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARTRANS.TRAN_NO);
                    SYSVARS.Unlock();
                }
                catch (Exception e)
                {
                    dataClass.logTrace.WriteException(e);
                    TranUpdateException("ZALROTIX.ReleaseOneOrder: Ex: " + e.Message.ToString());
                }
            }

            // update armaster accounts and others...
            if (!SKIP_TRANS) UpdateArmasterSQL();

            // APPLY RECEIPT TO INVOICE - day end / begin of day adjustments only...
            if (!SKIP_TRANS) ApplyReceiptToInvoice(sOrderNumber, sInvoiceNumber, dtLogonDate);

            // invoice has no value...zero out..
            // ..on day end/begin of day it may have a value - the credit check....
            if (!SKIP_TRANS && ARTRANS.NETT == decimal.Zero && ARTRANS.DETAIL_LINES == decimal.Zero)
            {
                // An invoice with zero nett value and no detail lines is cancelled after the
                // account and receipt steps have run.
                CancelInvoice();
            }

            // just to make sure that this subroutine will always get the corrected value of fuel_levy
            if (!SKIP_TRANS)
            {
                // SOHEADER is found again only when the buffer is empty or holds a different
                // order, because earlier steps may have loaded another record into it.
                if (!SOHEADER.Found() || !SOHEADER.ORDER_NO.Equals(sOrderNumber))
                {
                    this.FindSoheader(sOrderNumber);
                }

                subfuel = SOHEADER.USE_FUEL_LEVY;
                    
                // InvoicesLst is searched by transaction number, so it must have that column as
                // its primary key for Rows.Find to work. Each row pairs an invoice with its
                // fuel-levy flag.
                var iRow = this.InvoicesLst.Rows.Find(new object[] {this.ARTRANS.TRAN_NO});
                if(iRow == null)
                {
                    this.InvoicesLst.Rows.Add(new object[] { this.ARTRANS.TRAN_NO, subfuel });
                    this.InvoicesLst.AcceptChanges();
                }
                else
                {
                    // "Y" always wins, and "N" is written only when the stored flag is not one of
                    // Y or N as tested by StringEx.In. Example: a first order with "N" adds a row
                    // holding N, a second with "Y" changes it to Y, and a third with "N" leaves it
                    // Y.
                    if (subfuel.Equals("Y"))
                    {
                        iRow["FUEL_LEVY"] = "Y";
                        iRow.AcceptChanges();
                        this.InvoicesLst.AcceptChanges();
                    }
                    else if (subfuel.Equals("N") && !this.StringEx.In(this.DataColumnEx.GetString(iRow, "FUEL_LEVY"), 1, "YN"))
                    {
                        iRow["FUEL_LEVY"] = "N";
                        iRow.AcceptChanges();
                        this.InvoicesLst.AcceptChanges();
                    }
                }
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOneOrder - LogPoint: 59999");
        }
    }
}
