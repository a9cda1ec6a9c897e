/*
 * Adds or rewrites freight, delivery and fuel-levy charge lines on the invoice held in ARTRANS,
 * and prepares, checks and closes down the update run around them. Both line writers use the same
 * order of steps: read the tax header, read or calculate the line's tax amounts into the shared
 * nThis fields, fill and save ARDETAIL, add the line to the header totals, write the tax header,
 * save the header, adjust the debtor's unprinted balance, then unlock. The ARTRANS, ARDETAIL,
 * SAMASTER and SYSCONT record buffers are shared fields, so each method relies on where an earlier
 * call left them. The remaining methods set the run's flags from SYSCONT and SYSVARS, test whether
 * today falls in a future period, and age or default stock master records.
 */
using System;
using System.Linq;
using System.Data;
using System.Runtime.InteropServices;
//--for ActiveX Automation
using System.Security.Cryptography;

using Brarara;






namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Writes one charge line on the invoice held in ARTRANS. When sCreateType is "R" it
        /// rewrites the stored line numbered dCurrFreightLine; any other value builds a new line
        /// after the last one. The header's gross, cost, nett, freight and freight tax stay in step
        /// because the old line's amounts are taken off before the rewrite and the new ones are
        /// added after the save. The debtor's unprinted balance moves only by the change in
        /// extension. Errors are logged and passed to TranUpdateException instead of being thrown.
        /// </summary>
        internal void CreateInvoiceFreightCharges(String sCreateType, Decimal dCurrFreightLine, Decimal dChargeAmt,
                                                  String sWarehouse, int iPriceCode, String sChargeType, Decimal dChargeRate
                                                  )
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateInvoiceFreightCharges - LogPoint: 50000");

            // Stays zero for a new line, so the unprinted update below uses the full new
            // extension; in the "R" case it holds the old extension, so only the change is
            // applied.
            Decimal dOriginalFreightLineExtension = 0;

            String sCustomer;

            sCustomer = ARTRANS.DEBTOR;

            try
            {
                // The tax header must be read before any detail tax call, because the detail
                // calculations below work from the debtor and branch loaded here.
                PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);

                PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
                PriceDiscTaxAPI.ClearSamasterFieldsValue();
                PriceDiscTaxAPI.samasterPricingUnit = 1;

                // Open the Original Frieght Line from ARDETAIL
                ARTRANS.Reread();

                if (sCreateType.Equals("R"))
                {
                    ARDETAIL.Clear();

                    ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
                    ARDETAIL.LINE_NO = dCurrFreightLine;

                    // Precondition: the line numbered dCurrFreightLine must already exist on this
                    // transaction.
                    ARDETAIL.Find(ref FOUND, EQ, 1);
                    ARDETAIL.Reread();

                    // Loads the line's stored tax detail so that the recalculation below starts
                    // from what was saved.
                    PriceDiscTaxAPI.ReadTaxDetailData("C",ARTRANS.TYPE,ARDETAIL.TRAN_NO,ARDETAIL.LINE_NO,"",ARDETAIL,PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL),SYSDTTAX);
                }
                else
                {
                    ARDETAIL.Clear();
                    ARDETAIL.Reread();

                    ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
                    // The new line goes straight after the last counted line; DETAIL_LINES itself
                    // is raised further down, and only for "C".
                    ARDETAIL.LINE_NO = ARTRANS.DETAIL_LINES + 1;

                    // Calculates nett, tax, discount and gross for one unit at dChargeAmt with no
                    // discount, and fills the shared nThis fields that are copied onto the line
                    // below.
                    PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", 1, dChargeAmt, 0, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
                }

                ARDETAIL.DEBTOR = sCustomer;
                ARDETAIL.BRANCH = ARTRANS.SALES_BRANCH;
                ARDETAIL.WAREHOUSE = sWarehouse;
                // Only "D" gets the delivery description; every other charge type is labelled as
                // freight.
                if (sChargeType.Equals("D"))
                    ARDETAIL.DESCRIPTION = "DELIVERY CHARGE";
                else
                    ARDETAIL.DESCRIPTION = "FREIGHT";
                ARDETAIL.ITEM = "/F";
                ARDETAIL.DISSECTION = "/F";
                ARDETAIL.QUANTITY = 1;
                ARDETAIL.PRICE_CODE = iPriceCode;
                ARDETAIL.PRICE = dChargeAmt;
                ARDETAIL.DISC_PERCENT = 0;
                ARDETAIL.CHARGE_TYPE = sChargeType;

                // If updating a Frieght line subtract it out of Transaction totals since
                // these will be recalculated below
                if (sCreateType.Equals("R"))
                {
                    // Recalculates the shared nThis amounts for the new price while ARDETAIL still
                    // holds the old amounts, which the next lines take off the header.
                    PriceDiscTaxAPI.EnterTaxDetailData("C", "S", "", ARDETAIL.QUANTITY, ARDETAIL.PRICE, ARDETAIL.DISC_PERCENT, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);

                    // Example: a header nett of 100 with an old freight extension of 10 drops to
                    // 90 here, then rises to 105 below if the new extension is 15.
                    ARTRANS.GROSS -= ARDETAIL.GROSS;
                    ARTRANS.COST -= ARDETAIL.COST;
                    ARTRANS.NETT -= ARDETAIL.EXTENSION;
                    ARTRANS.FREIGHT -= ARDETAIL.EXTENSION;
                    ARTRANS.FREIGHT_TAX -= ARDETAIL.TAX;

                    dOriginalFreightLineExtension = ARDETAIL.EXTENSION;
                }

                // Calculate this detail's gross/extension/cost values (to store in the table)
                ARDETAIL.GROSS = nThisGross;
                ARDETAIL.EXTENSION = nThisNett;
                ARDETAIL.COST = nThisNett - nThisTax;     // Same as static code


                // Stores the line's tax detail using the header's date, period, year, currency and
                // rate. The last argument is true only when SYSCONT.COUNTRY is exactly "AUS".
                PriceDiscTaxAPI.WriteTaxDetailData_CL(ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO,
                                                 ARTRANS.DATE_RAISED, (short)ARTRANS.PERIOD_RAISED, (short)ARTRANS.YEAR_RAISED,
                                                 ARDETAIL.DEBTOR, ARTRANS.EXCHANGE_CODE, ARTRANS.INVOICE_RATE,
                                                 ARDETAIL.BRANCH, ARTRANS.ADJ_NOTE, ARTRANS.EXPORT_DEBTOR,
                                                 ARDETAIL.DISSECTION, 0, "", "", nThisGross,
                                                 ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX, SYSCONT.COUNTRY.CompareTo("AUS") == 0);

                ARDETAIL.CUST_VOLUME = 1;
                ARDETAIL.CUST_ORD_QTY = 1;
                ARDETAIL.CUST_SHIP_QTY = 1;
                ARDETAIL.CUST_PRICE = dChargeAmt;
                ARDETAIL.CUST_DEC_PLACES = 0;
                ARDETAIL.PRICING_UNIT = 1;

                // Status 11 is set only on new "C" lines; a rewritten line keeps its stored
                // status.
                if (sCreateType.Equals("C"))
                    ARDETAIL.EDIT_STATUS = 11;

                ARDETAIL.Save();

                // Now update header statistics
                ARTRANS.GROSS += ARDETAIL.GROSS;
                ARTRANS.COST += ARDETAIL.COST;
                ARTRANS.NETT += ARDETAIL.EXTENSION;
                ARTRANS.FREIGHT += ARDETAIL.EXTENSION;
                ARTRANS.FREIGHT_TAX += ARDETAIL.TAX;
                // STATE_AMOUNT is reset to the new nett on every call rather than added to.
                ARTRANS.STATE_AMOUNT = ARTRANS.NETT;
                ARTRANS.CHARGE_RATE = dChargeRate;

                if (sCreateType.Equals("C"))
                    ARTRANS.DETAIL_LINES += 1;     // Only add one if adding a NEW line


                // The tax header is written after the totals change so that it reflects the new
                // line, and only then is the header saved.
                PriceDiscTaxAPI.WriteTaxHeaderData_CL("C",ARTRANS,PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

                ARTRANS.Save();


                // UPDATE ARMASTER UNPRINTED Field
                if (!this.StringEx.In("**S", sCustomer) && !this.StringEx.In("*M", sCustomer))
                {
                    // The sign depends on the transaction type: for "DI" the change is added, and
                    // for any other type it is negated. Example: an old extension of 10 and a new
                    // one of 15 give +5 for "DI" and -5 otherwise.
                    if (ARTRANS.TYPE.CompareTo("DI") == 0)
                        UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, ARDETAIL.EXTENSION - dOriginalFreightLineExtension);
                    else
                        UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, (ARDETAIL.EXTENSION - dOriginalFreightLineExtension) * -1);
                }

                ARTRANS.Unlock();
            }

            catch (System.Exception e)
            {
                // The exception is not rethrown, so the caller learns of the failure only through
                // TranUpdateException.
                dataClass.logTrace.WriteException(e);
                TranUpdateException("ZALROTIX.CreateInvoiceFreightCharges: Ex: " + e.Message.ToString());
            }


            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateInvoiceFreightCharges - LogPoint: 59999");
            return;
        }

        /// <summary>
        /// Adds UNPRINTED_AMOUNT to UNPRINTED_INV of the ARMASTER row whose CODE is CENTRAL_DEBTOR,
        /// in a single statement, so a negative amount lowers the balance. The amount and the code
        /// are passed in as query parameters.
        /// </summary>
        internal void UpdateArmasterUnprinted(String CENTRAL_DEBTOR, Decimal UNPRINTED_AMOUNT)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterUnprinted - LogPoint: 50000");

            // sSQLUpdate is a shared builder; truncating it first keeps text from an earlier
            // statement out of this one.
            sSQLUpdate.Length = 0;

            sSQLUpdate.Append("UPDATE ARMASTER SET ");
            sSQLUpdate.Append("[UNPRINTED_INV] = [UNPRINTED_INV] + @Param1 WHERE [CODE] = @Param2");

            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), UNPRINTED_AMOUNT, CENTRAL_DEBTOR);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterUnprinted - LogPoint: 59999");
            return;
        }

        /// <summary>
        /// Returns true when the transaction has no line with item "/F" and description "FUEL
        /// LEVY", which is the pair CreateFuelLevyLine writes. Only the null test matters; the item
        /// value returned by the query is not used.
        /// </summary>
        internal Boolean FuelLevyDoesNotExist(String sTranNo)
        {
            return (dataClass.ExecuteScalar("SELECT TOP 1 [ITEM] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [ITEM] = '/F' AND [DESCRIPTION] = 'FUEL LEVY'", sTranNo) == null);
        }

        /// <summary>
        /// Always appends a new fuel levy line after the last one and counts it. It uses the same
        /// tax and header steps as the freight method, but there is no old line to take away.
        /// Errors are logged and passed to TranUpdateException.
        /// </summary>
        internal void CreateFuelLevyLine(Decimal dFuelLevy)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFuelLevyLine - LogPoint: 50000");

            String sCustomer = ARTRANS.DEBTOR;

            // The line's price code is taken from ARMASTER, so the master record is moved to the
            // invoice debtor when it is positioned on a different one.
            if (ARMASTER.CODE != ARTRANS.DEBTOR)
                FindArmaster(ARTRANS.DEBTOR);

            try
            {
                PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);

                PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
                PriceDiscTaxAPI.ClearSamasterFieldsValue();
                PriceDiscTaxAPI.samasterPricingUnit = 1;
                // Calculates the one-unit amounts at dFuelLevy before the header is reread; the
                // results wait in the shared nThis fields until they are copied onto the line.
                PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", 1, dFuelLevy, 0, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);

                ARTRANS.Reread();

                ARDETAIL.Clear();
                ARDETAIL.Reread();

                ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
                ARDETAIL.LINE_NO = ARTRANS.DETAIL_LINES + 1;

                ARDETAIL.DEBTOR = sCustomer;
                ARDETAIL.BRANCH = ARTRANS.SALES_BRANCH;
                // Unlike the freight method, the warehouse comes from the header rather than from
                // a parameter.
                ARDETAIL.WAREHOUSE = ARTRANS.WAREHOUSE;
                ARDETAIL.DESCRIPTION = "FUEL LEVY";
                ARDETAIL.ITEM = "/F";
                ARDETAIL.DISSECTION = "/F";
                ARDETAIL.QUANTITY = 1;
                ARDETAIL.PRICE_CODE = ARMASTER.PRICE_CODE;
                ARDETAIL.PRICE = dFuelLevy;
                ARDETAIL.DISC_PERCENT = 0;

                ARDETAIL.GROSS = nThisGross;
                ARDETAIL.EXTENSION = nThisNett;
                ARDETAIL.COST = nThisNett - nThisTax;     // Same as static code

                PriceDiscTaxAPI.WriteTaxDetailData_CL(ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO,
                                                 ARTRANS.DATE_RAISED, (short)ARTRANS.PERIOD_RAISED, (short)ARTRANS.YEAR_RAISED,
                                                 ARDETAIL.DEBTOR, ARTRANS.EXCHANGE_CODE, ARTRANS.INVOICE_RATE,
                                                 ARDETAIL.BRANCH, ARTRANS.ADJ_NOTE, ARTRANS.EXPORT_DEBTOR,
                                                 ARDETAIL.DISSECTION, 0, "", "", nThisGross,
                                                 ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX, SYSCONT.COUNTRY.CompareTo("AUS") == 0);

                ARDETAIL.CUST_VOLUME = 1;
                ARDETAIL.CUST_ORD_QTY = 1;
                ARDETAIL.CUST_SHIP_QTY = 1;
                ARDETAIL.CUST_PRICE = dFuelLevy;
                ARDETAIL.CUST_DEC_PLACES = 0;
                ARDETAIL.PRICING_UNIT = 1;
                ARDETAIL.EDIT_STATUS = 11;

                ARDETAIL.Save();

                // Now update header statistics
                ARTRANS.GROSS += ARDETAIL.GROSS;
                ARTRANS.COST += ARDETAIL.COST;
                ARTRANS.NETT += ARDETAIL.EXTENSION;
                ARTRANS.FREIGHT += ARDETAIL.EXTENSION;
                ARTRANS.FREIGHT_TAX += ARDETAIL.TAX;
                ARTRANS.STATE_AMOUNT = ARTRANS.NETT;
                // The line is always counted here, since this method only ever adds a line.
                ARTRANS.DETAIL_LINES += 1;

                PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

                ARTRANS.Save();



                // UPDATE ARMASTER UNPRINTED Field
                if (!this.StringEx.In("**S", sCustomer) && !this.StringEx.In("*M", sCustomer))
                {
                    // The full extension moves the unprinted balance: it is added for "DI" and
                    // subtracted for every other type.
                    if (ARTRANS.TYPE.CompareTo("DI") == 0)
                        UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, ARDETAIL.EXTENSION);
                    else
                        UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, ARDETAIL.EXTENSION * -1);
                }

                ARTRANS.Unlock();
            }

            catch (System.Exception e)
            {
                dataClass.logTrace.WriteException(e);
                TranUpdateException("ZALROTIX.CreateFuelLevyLine: Ex: " + e.Message.ToString());
            }


            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFuelLevyLine - LogPoint: 59999");
            return;
        }

        /// <summary>
        /// Returns true when dTranDate falls on or after the start date of the period that follows
        /// iPeriod in iYear. The start dates are read from a fixed-width block in SYSCONT.S4 made
        /// of thirteen four-character entries followed by a two-character first month.
        /// </summary>
        internal bool CheckIfFutureTrans(Int32 iPeriod,
                                          Int32 iYear,
                                          DateTime dTranDate)
        {
            String s_year = String.Empty;
            String tran_date = String.Empty;
            String d_start = String.Empty;
            String str = String.Empty;
            DateTime TrueDate, input_date, OpenDate;
            bool isFuture = false;

            int period = 0;
            int year = 0;
            int monthPos = 0;
            int firstMonth = 0;

            // The time of day is dropped so that a date equal to the period start counts as
            // future.
            dTranDate = dTranDate.Date;
            // get input period from app
            period = iPeriod;
            year = iYear;
            input_date = dTranDate;
            // Example: with 12 periods, period 12 becomes 13, which rolls over to period 1 of the
            // next year; with 13 periods the roll lands on period 2.
            period = period + 1;//next Period
            if (period > (Int32)SYSCONT.PERIODS)
            {
                if ((Int32)SYSCONT.PERIODS == 13)
                    period = 2;
                else
                    period = 1;
                year = year + 1;
            }
            // Each period's entry is four characters wide; period 3 gives monthPos 9, so the entry
            // read is characters 8 to 11 of str.
            monthPos = (period - 1) * 4;
            monthPos = monthPos + 1;
            // Padding to 69 characters keeps Substring from throwing when S4 is shorter than the
            // block being read.
            str = SYSCONT.S4.PadRight(69).Substring(14, 54);
            firstMonth = Convert.ToInt32(str.Substring(52, 2));
            d_start = str.Substring((monthPos - 1), 4);

            // When firstMonth is not 1 and the period number is at least firstMonth, one is added
            // to the year.
            if (!(firstMonth == 1) & period >= firstMonth)
            {
                year = year + 1;
            }
            s_year = Convert.ToString(year);
            d_start = d_start + "/" + s_year;
            // The four characters become day and month: an entry "DDMM" with year YYYY ends up as
            // "DD/MM/YYYY", which Convert.ToDateTime parses under the current culture.
            d_start = d_start.Insert(2, "/");
            DateTime dParsedStart;
            // A 29 February start in a year that has no such day fails to parse, so it is moved
            // back to 28 February.
            if (!DateTime.TryParse(d_start, out dParsedStart) && d_start.StartsWith("29/02", StringComparison.Ordinal))
                d_start = "28/02/" + s_year;
            OpenDate = Convert.ToDateTime(d_start);

            if (!(DateTime.IsLeapYear(OpenDate.Year)))
            {
                if (Convert.ToInt32(Convert.ToDateTime(d_start).Month) == 2)
                {
                    if (Convert.ToInt32(Convert.ToDateTime(d_start).Day) == 29)
                    {
                        TrueDate = Convert.ToDateTime("28/02/" + s_year);
                        d_start = Convert.ToString(TrueDate);
                    }
                }
            }
            TrueDate = Convert.ToDateTime(d_start);
            // Equal dates count as future.
            if (input_date >= TrueDate)
                isFuture = true;
            else
                isFuture = false;
            return isFuture;
        }

        /// <summary>
        /// Adds the INVOICE_NO and FUEL_LEVY text columns to InvoicesLst once; the column check
        /// keeps repeated calls from adding them twice, and every call empties the rows. INVOICE_NO
        /// is the primary key, so adding a duplicate invoice number throws a ConstraintException.
        /// </summary>
        public void SetupInvoicesLstTable()
        {
            if (!this.InvoicesLst.Columns.Contains("INVOICE_NO"))
            {
                this.InvoicesLst.Columns.Add("INVOICE_NO", typeof(System.String));
                this.InvoicesLst.Columns.Add("FUEL_LEVY", typeof(System.String));
                this.InvoicesLst.PrimaryKey = new DataColumn[] { this.InvoicesLst.Columns["INVOICE_NO"] };
                this.InvoicesLst.AcceptChanges();
            }
            this.InvoicesLst.Clear();
        }

        /// <summary>
        /// Prepares the update run and returns "OK", or the message from the first step that fails.
        /// The remaining settings are copied from SYSCONT and SYSVARS into fields that the update
        /// code reads.
        /// </summary>
        public string UpdateTransaction_Initialise()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction_Initialise - LogPoint: 50000");

            sysCalendarModule = new SYCLDMOD.SYCLDMOD(READ_OPERATOR, System.DateTime.Now.Date, dataClass.sqlInterface.dbConnection);

            sysCalendarModule.CLNDR_INITIALISE("MidaLix", "", sysCalendarModule.GetSaModuleCode(), "");

            // When calendar periods are in use, the stored procedures for both modules must exist,
            // or the run stops and returns a message.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) ||
                    !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber())
                    )
                {
                    return "SYCLDMOD Could not find stored procedures for SA and/or AR";
                }
            }


            //-------------------------------------------------------BEGIN RELEASE ORDER CODE

            if (!this.iReleaseOrderInitialised.Equals(1))
            {
                // Release-order setup runs only while iReleaseOrderInitialised is not 1. A failure
                // status is returned unchanged, and in that case the control settings are not
                // loaded.
                String sInitialiseStatus = ReleaseOrderInitialise();
                if (!sInitialiseStatus.Equals("OK")) return sInitialiseStatus;

                LoadControlFileSettings();
                SetDefaultReleaseSelectionCriteria();
            }

            //-------------------------------------------------------END - RELEASE ORDER CODE


            this.bUpdateSmcuspro = (SYSCONT_SM_INSTALL);
            // Stock-line profile updates need both the install flag and an SM_STOCKLINES sysvar of
            // "Y"; a missing sysvar turns them off.
            if (bUpdateSmcuspro)
            {
                if (FindSysvars("SM_STOCKLINES"))
                    bUpdateSmcuspro = SYSVARS.VALUE.Trim().Equals("Y");
                else
                    bUpdateSmcuspro = false;
            }

            // A missing DR_FUEL_LEVY_DISS sysvar leaves the dissection empty.
            if (FindSysvars("DR_FUEL_LEVY_DISS"))
                sFuelLevyDissection = SYSVARS.VALUE.Trim();
            else
                sFuelLevyDissection = String.Empty;

            SYSCONT_SM_WeeklySales = SYSCONT.SM_WEEKLYSALES.CompareTo("Y") == 0;
            bDoWeeklySales = SYSCONT_SM_WeeklySales && SYSCONT_SM_INSTALL;

            // FUTURE_PERIOD stays false when calendar periods are in use or when DR_ALLOW_FUTURE
            // is neither "A" nor "Y". Otherwise today's date is tested against the start of the
            // period after DR_PERIOD.
            FUTURE_PERIOD = false;
            if (!sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                if (SYSCONT.DR_ALLOW_FUTURE.Equals("A") ||
                    SYSCONT.DR_ALLOW_FUTURE.Equals("Y"))
                {
                    if (CheckIfFutureTrans((Int32)SYSCONT.DR_PERIOD, (Int32)SYSCONT.DR_FIN_YEAR, System.DateTime.Now.Date))
                        FUTURE_PERIOD = true;
                    else
                        FUTURE_PERIOD = false;
                }
            }

            SYSCONT_GL_INSTALL = SYSCONT.GL_INSTALL.Equals("Y");

            SYSCONT_SM_INSTALL = SYSCONT.SM_INSTALL.Equals("Y");

            SYSCONT_GL_DEBIT_BR = SYSCONT.GL_DEBIT_BR;
            SYSCONT_GL_CREDIT_BR = SYSCONT.GL_CREDIT_BR;

            bArdebstkForBatches = SYSCONT.DR_UPD_SUMMARY.Equals("Y");

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction_Initialise - LogPoint: 59999");
            return "OK";
        }

        /// <summary>
        /// Resets the per-transaction accumulators so that amounts from the previous transaction do
        /// not carry over. dcLocalTotal is gross divided by INVOICE_RATE and rounded, so a zero
        /// rate throws DivideByZeroException; for example, a gross of 110 at a rate of 2 gives 55.
        /// </summary>
        private void initialiseTransactionVariables()
        {
            // ARTRANS Variables
            dcLocalTotal = this.DecimalEx.Round(ARTRANS.GROSS / ARTRANS.INVOICE_RATE);

            // SAMASTER Variables
            dcDissectionTotal = 0.00M;
            dcFreightFactor = 0.00M;
            dcFreightFactorTotal = 0.00M;
            dcRoundedCost = 0.00M;
            dcRoundedCost2 = 0.00M;
            dcRebateAmount = 0.00M;
            // ARDEBSTK Variables
            dcLocalAmount = 0.00M;
            bUpdateSalesStock = false;
            // ARMASTER Variables
            bUpdateSalesMaster = false;
            dcTranSalesRebate = 0.00M;
            dcTranSalesCost = 0.00M;
            dcTranSalesSales = 0.00M;
            dcLocLineCost = 0.00M;
            dcLocLineSales = 0.00M;
            // SORELEAS Variables
            sIncupdatOrder = String.Empty;
            dcOSCost = 0.00M;

            // SACUSREB Variables
            dcCustomerRebateAmount = 0.00M;
            dcCustomerRebateTotal = 0.00M;

            // PGMSUBS Variables
            sContractNumber = String.Empty;
        }

        /// <summary>
        /// Returns true when the debtor on ARTRANS has at least one sacusreb row. That table is
        /// queried only if NexusTables lists it; otherwise the first count of zero is the value
        /// tested, so the result is false.
        /// </summary>
        private bool checkForCustomerRebates()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckForCustomerRebates - LogPoint: 50000");

            object oResult = dataClass.ExecuteScalar("SELECT count(*) FROM NexusTables WHERE tablename = 'sacusreb'");

            if ((Int32)oResult > 0)
            {
                oResult = dataClass.ExecuteScalar("SELECT count(*) FROM sacusreb WHERE DEBTOR = @Param", ARTRANS.DEBTOR);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckForCustomerRebates - LogPoint: 59999");
            return (Int32)oResult > 0 ? true : false;
        }


        /// <summary>
        /// Closes every table the update uses, along with the pricing and tax connection, and
        /// clears TablesOpened so that a second call returns at once.
        /// </summary>
        internal void UpdateTransactionCloseTables()
        {
            if (!TablesOpened)
                return;

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransactionCloseTables - LogPoint: 50000");

            SYSCONT.Close();
            SYSVARS.Close();
            APCHEQUE.Close();
            SYSDEFLT.Close();
            SYSDESC.Close();
            SYSLOGON.Close();
            SYSEXCHN.Close();
            SOHEADER.Close();
            SODETAIL.Close();
            SOBAKORD.Close();
            SAMASTER.Close();
            SAEXTDET.Close();
            SABATCH.Close();
            SASTKLOC.Close();
            SADEPEND.Close();
            SACSTCHG.Close();
            // The SM tables are closed only when the matching install flags are set.
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
            {
                SMCURENT.Close();
                SMHISTRY.Close();
            }

            if (SYSCONT_SM_INSTALL)
            {
                SMWKSHIS.Close();    // Weekly History
                SMCUSPRO.Close();
            }

            ARMASTER.Close();
            ARDISSEC.Close();
            ARTRANS.Close();
            ARDETAIL.Close();
            ARGLINT.Close();
            ARPAYMNT.Close();
            ARHISHEA.Close();
            ARHISDET.Close();
            ARDEBSTK.Close();
            ARSALES.Close();
            SABATEXT.Close();
            SAPRDGRP.Close();
            SATRANS.Close();

            SYSDTTAX.Close();
            SYSTAXT.Close();
            PriceDiscTaxCloseConnection();
            TablesOpened = false;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransactionCloseTables - LogPoint: 59999");
        }

        /// <summary>
        /// Ages the current SAMASTER record when future stock and calendar periods are both in use.
        /// If its YEAR_PERIOD is earlier than the current SA year and period, the FUT columns are
        /// rolled into MTD and YTD and then cleared, and YEAR_PERIOD is stamped with the current
        /// value. Each column is touched only if it exists in the table.
        /// </summary>
        private void CheckAndAgeSamaster()
        {
            if (this.futureStock)
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    // A missing YEAR_PERIOD column, or a value of zero, skips both the ageing and
                    // the unlock below.
                    if (SAMASTER.Ordinal("YEAR_PERIOD") != -1 && Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")]) != 0)
                    {
                        // SYSCONT and SAMASTER are both reread so that the comparison uses current
                        // values.
                        SYSCONT.Find(ref FOUND, EQ, 0);
                        SAMASTER.Reread();
                        // Example: a stored 1503 against year 15, period 5 (1505) is older, so it
                        // is aged; floor(1503 / 100) = 15 matches the year, so YTD keeps its
                        // total.
                        if (Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")]) <
                            SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD)
                        {
                            // The FUT values replace MTD. They are added to YTD within the same
                            // financial year and replace YTD in a new one. Receipts have only an MTD
                            // column.
                            bool bSameYear = Math.Floor(Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")]) / 100) == SYSCONT.SA_FIN_YEAR;
                            if (SAMASTER.Ordinal("FUT_COST") != -1) SAMASTER.MTD_COST = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_COST")]);
                            if (SAMASTER.Ordinal("FUT_COST") != -1) SAMASTER.YTD_COST = (bSameYear ? SAMASTER.YTD_COST : 0) + Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_COST")]);
                            if (SAMASTER.Ordinal("FUT_REBATE") != -1) SAMASTER.MTD_REBATE = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_REBATE")]);
                            if (SAMASTER.Ordinal("FUT_REBATE") != -1) SAMASTER.YTD_REBATE = (bSameYear ? SAMASTER.YTD_REBATE : 0) + Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_REBATE")]);
                            if (SAMASTER.Ordinal("FUT_VALUE") != -1) SAMASTER.MTD_VALUE = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_VALUE")]);
                            if (SAMASTER.Ordinal("FUT_VALUE") != -1) SAMASTER.YTD_VALUE = (bSameYear ? SAMASTER.YTD_VALUE : 0) + Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_VALUE")]);
                            if (SAMASTER.Ordinal("FUT_QTY") != -1) SAMASTER.MTD_QTY = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_QTY")]);
                            if (SAMASTER.Ordinal("FUT_QTY") != -1) SAMASTER.YTD_QTY = (bSameYear ? SAMASTER.YTD_QTY : 0) + Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_QTY")]);
                            if (SAMASTER.Ordinal("FUT_RECEIPTS") != -1) SAMASTER.MTD_RECEIPTS = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_RECEIPTS")]);
                            if (SAMASTER.Ordinal("FUT_COMP_QTY") != -1) SAMASTER.MTD_COMP_QTY = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_COMP_QTY")]);
                            if (SAMASTER.Ordinal("FUT_COMP_QTY") != -1) SAMASTER.YTD_COMP_QTY = (bSameYear ? SAMASTER.YTD_COMP_QTY : 0) + Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_COMP_QTY")]);

                            // The FUT columns are cleared only after they have been copied, and
                            // the new YEAR_PERIOD stops a second call from ageing the record
                            // again.
                            if (SAMASTER.Ordinal("FUT_COST") != -1) SAMASTER[SAMASTER.Ordinal("FUT_COST")] = 0;
                            if (SAMASTER.Ordinal("FUT_REBATE") != -1) SAMASTER[SAMASTER.Ordinal("FUT_REBATE")] = 0;
                            if (SAMASTER.Ordinal("FUT_VALUE") != -1) SAMASTER[SAMASTER.Ordinal("FUT_VALUE")] = 0;
                            if (SAMASTER.Ordinal("FUT_QTY") != -1) SAMASTER[SAMASTER.Ordinal("FUT_QTY")] = 0;
                            if (SAMASTER.Ordinal("FUT_RECEIPTS") != -1) SAMASTER[SAMASTER.Ordinal("FUT_RECEIPTS")] = 0;
                            if (SAMASTER.Ordinal("FUT_COMP_QTY") != -1) SAMASTER[SAMASTER.Ordinal("FUT_COMP_QTY")] = 0;
                            if (SAMASTER.Ordinal("YEAR_PERIOD") != -1) SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")] = SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD;

                            SAMASTER.Save();
                        }
                        // The record is released whether or not it was aged.
                        SAMASTER.Unlock();
                    }
                }
            }
        }

        /// <summary>
        /// Fills default values for a new SAMASTER record from the current ARDETAIL line; the
        /// record is not saved here.
        /// </summary>
        private void SetSamasterDefaults()
        {
            SAMASTER.ALT_STOCK_CODE = ARDETAIL.ITEM;
            SAMASTER.DESCRIPTION = "Created by " + READ_CREATED_BY;
            SAMASTER.TYPE = "Q";
            SAMASTER.ALLOC_METHOD = "A";
            SAMASTER.ASSEMBLY = "N";
            SAMASTER.PURCHASE_VOLUME = 1;
            SAMASTER.BOX_QTY = 1;
            SAMASTER.COSTING_UNIT = 1;
            SAMASTER.PRICING_UNIT = 1;
            SAMASTER.SALES_DISS = ARDETAIL.DISSECTION;
            SAMASTER.COST_DISS = ARDETAIL.DISSECTION_COS;
            SAMASTER.PROD_GROUP = "****M";
            // With calendar periods, SYSCONT is reread first so that the stamp carries the current
            // SA year and period; this also means CheckAndAgeSamaster finds nothing to age on this
            // record.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                SYSCONT.Find(ref FOUND, EQ, 0);
            if (SAMASTER.Ordinal("YEAR_PERIOD") != -1)
                SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")] = SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD;
            SAMASTER.EDIT_STATUS = 11;
        }

    }
}
