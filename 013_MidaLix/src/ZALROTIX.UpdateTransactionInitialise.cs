/*
 * Adds freight, delivery and fuel-levy lines to an open debtor transaction and initialises and
 * tears down the transaction-update run. Each line is built in the shared ARDETAIL buffer, priced
 * through PriceDiscTaxAPI, saved, and its amounts are folded into the shared ARTRANS header before
 * the header is saved and unlocked. The customer's unprinted-invoice balance is then adjusted by
 * the change, via UpdateArmasterUnprinted. UpdateTransaction_Initialise reads control settings and
 * the future-period flag (via CheckIfFutureTrans) before updating, and
 * UpdateTransactionCloseTables closes every table afterwards.
 */
using System;
using System.Data;
using BridaRex;
using AlroRia;
using MireFen;
using TalvaLia;

namespace MidaLix
{
	public partial class ZALROTIX
	{
		/// <summary>
		/// sCreateType "R" reprices the existing line at dCurrFreightLine, and any other value
		/// builds a new line after the last detail line. Only "C" also sets EDIT_STATUS 11 and
		/// bumps DETAIL_LINES. The debtor and tax header must be loaded into PriceDiscTaxAPI before
		/// either path prices the line.
		/// </summary>
		internal void CreateInvoiceFreightCharges(string sCreateType, decimal dCurrFreightLine, decimal dChargeAmt, string sWarehouse,
                                                    int iPriceCode, string sChargeType, decimal dChargeRate)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateInvoiceFreightCharges - LogPoint: 50000");
			decimal OrigLineVal = new decimal();
			string sDebtor = ARTRANS.DEBTOR;

			try
			{
				PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);
				PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

				PriceDiscTaxAPI.ClearSamasterFieldsValue();
				PriceDiscTaxAPI.samasterPricingUnit = 1M;

				ARTRANS.Reread();

				// For a recalc, the stored line is found by transaction and line number, and its
				// tax detail is read so it can be repriced in place.
				if (sCreateType.Equals("R"))
				{
					ARDETAIL.Clear();
					ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
					ARDETAIL.LINE_NO = dCurrFreightLine;
					ARDETAIL.Find(ref FOUND, EQ, 1);
					ARDETAIL.Reread();
					PriceDiscTaxAPI.ReadTaxDetailData("C", ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, "", ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX);
				}
				else
				{
					ARDETAIL.Clear();
					ARDETAIL.Reread();
					ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
					// A new line goes directly after the current last line, e.g. DETAIL_LINES 5
					// gives LINE_NO 6.
					ARDETAIL.LINE_NO = ARTRANS.DETAIL_LINES + 1;
					// Prices one unit at dChargeAmt with no discount, filling the shared
					// nThisNett, nThisTax, nThisDiscount and nThisGross.
					PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", 1M, dChargeAmt, 0, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
				}

				ARDETAIL.DEBTOR = sDebtor;
				ARDETAIL.BRANCH = ARTRANS.SALES_BRANCH;
				ARDETAIL.WAREHOUSE = sWarehouse;
				if (!sChargeType.Equals("D"))
					ARDETAIL.DESCRIPTION = "FREIGHT";
				else
					ARDETAIL.DESCRIPTION = "DELIVERY CHARGE";
				ARDETAIL.ITEM = "/F";
				ARDETAIL.DISSECTION = "/F";
				ARDETAIL.QUANTITY = 1M;
				ARDETAIL.PRICE_CODE = iPriceCode;
				ARDETAIL.PRICE = dChargeAmt;
				ARDETAIL.DISC_PERCENT = 0;
                ARDETAIL.CHARGE_TYPE = sChargeType;

				// On a recalc, the old line's amounts are backed out of the header first, so the
				// additions after the save count the line only once. OrigLineVal keeps the old
				// extension, so the unprinted balance moves only by the difference.
				if (sCreateType.Equals("R"))
				{
					PriceDiscTaxAPI.EnterTaxDetailData("C", "S", "", ARDETAIL.QUANTITY, ARDETAIL.PRICE, ARDETAIL.DISC_PERCENT, ref nThisNett, ref nThisTax, 
																				ref nThisDiscount, ref nThisGross);
					ARTRANS.GROSS -= ARDETAIL.GROSS;
					ARTRANS.COST -= ARDETAIL.COST;
					ARTRANS.NETT -= ARDETAIL.EXTENSION;
					ARTRANS.FREIGHT -= ARDETAIL.EXTENSION;
					ARTRANS.FREIGHT_TAX -= ARDETAIL.TAX;
					OrigLineVal = ARDETAIL.EXTENSION;
				}

				ARDETAIL.GROSS = nThisGross;
				ARDETAIL.EXTENSION = nThisNett;
				// Cost is stored as nett less tax, e.g. nett 110 with tax 10 gives cost 100.
				ARDETAIL.COST = nThisNett - nThisTax;

                PriceDiscTaxAPI.WriteTaxDetailData_CL(ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, ARTRANS.DATE_RAISED, Convert.ToInt16(ARTRANS.PERIOD_RAISED),
                                                Convert.ToInt16(ARTRANS.YEAR_RAISED), ARDETAIL.DEBTOR, ARTRANS.EXCHANGE_CODE, ARTRANS.INVOICE_RATE, ARDETAIL.BRANCH, ARTRANS.ADJ_NOTE,
                                                ARTRANS.EXPORT_DEBTOR, ARDETAIL.DISSECTION, 0M, "", "", nThisGross, ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX, SYSCONT.COUNTRY.CompareTo("AUS")==0);

				ARDETAIL.CUST_VOLUME = 1M;
				ARDETAIL.CUST_ORD_QTY = 1M;
				ARDETAIL.CUST_SHIP_QTY = 1M;
				ARDETAIL.CUST_PRICE = dChargeAmt;
				ARDETAIL.CUST_DEC_PLACES = 0;
				ARDETAIL.PRICING_UNIT = 1M;
				if (sCreateType.Equals("C"))
					ARDETAIL.EDIT_STATUS = 11M;
				ARDETAIL.Save();

				// Adds the saved line into the header totals. On a recalc these replace the
				// amounts subtracted above, e.g. an old extension of 100 repriced to 120 leaves
				// NETT up by 20.
				ARTRANS.GROSS += ARDETAIL.GROSS;
				ARTRANS.COST += ARDETAIL.COST;
				ARTRANS.NETT += ARDETAIL.EXTENSION;
				ARTRANS.FREIGHT += ARDETAIL.EXTENSION;
				ARTRANS.FREIGHT_TAX += ARDETAIL.TAX;
				ARTRANS.STATE_AMOUNT = ARTRANS.NETT;
                ARTRANS.CHARGE_RATE = dChargeRate;
                if (sCreateType.Equals("C"))        // Not a recalc
				    ARTRANS.DETAIL_LINES++;

				PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
				ARTRANS.Save();

				// The unprinted balance is not touched when StringEx.In matches the debtor against
				// "**S" or "*M". For type DI the change is added, and for other types it is
				// negated. In the recalc example above, DI adds 20 and other types subtract 20.
				if (!StringEx.In("**S", sDebtor) && !StringEx.In("*M", sDebtor))
				{
					if (ARTRANS.TYPE.CompareTo("DI") == 0)
						UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, ARDETAIL.EXTENSION - OrigLineVal);
					else
						UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, (ARDETAIL.EXTENSION - OrigLineVal) * -1M);
				}

				ARTRANS.Unlock();
			}
			catch (Exception exc)
			{
				dataClass.logTrace.WriteException(exc);
				TranUpdateException("ZALROTIX.CreateInvoiceFreightCharges: Ex: " + exc.Message.ToString());
			}

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateInvoiceFreightCharges - LogPoint: 59999");
		}


		/// <summary>
		/// Adds UNPRINTED_AMOUNT, which may be negative, to UNPRINTED_INV of the ARMASTER row whose
		/// CODE matches. The shared sSQLUpdate builder is emptied first, so text from an earlier
		/// statement is not carried over.
		/// </summary>
		internal void UpdateArmasterUnprinted(string CENTRAL_DEBTOR, decimal UNPRINTED_AMOUNT)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterUnprinted - LogPoint: 50000");

			sSQLUpdate.Length = 0;
			sSQLUpdate.Append("UPDATE ARMASTER SET ");
			sSQLUpdate.Append("[UNPRINTED_INV] = [UNPRINTED_INV] + @Param1 WHERE [CODE] = @Param2");

            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), UNPRINTED_AMOUNT, CENTRAL_DEBTOR);

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterUnprinted - LogPoint: 59999");
		}

		/// <summary>
		/// Returns true when ExecuteScalar yields null, meaning the transaction has no '/F' line
		/// described as 'FUEL LEVY'.
		/// </summary>
		internal bool FuelLevyDoesNotExist(string sTranNo)
		{
			return (dataClass.ExecuteScalar("SELECT TOP 1 [ITEM] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [ITEM] = '/F' AND [DESCRIPTION] = 'FUEL LEVY'", sTranNo) == null);
		}

		/// <summary>
		/// Appends a one-unit fuel-levy line priced at dFuelLevy, following the same steps as a new
		/// freight line. It always marks EDIT_STATUS 11, increases DETAIL_LINES and moves the
		/// unprinted balance by the full extension.
		/// </summary>
		internal void CreateFuelLevyLine(decimal dFuelLevy)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFuelLevyLine - LogPoint: 50000");

			string sDebtor = ARTRANS.DEBTOR;

            // ARMASTER must be positioned on this debtor, because the line's PRICE_CODE is taken
            // from it below.
            if (ARMASTER.CODE != ARTRANS.DEBTOR)
                FindArmaster(ARTRANS.DEBTOR);

			try
			{
				PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);
				PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

				PriceDiscTaxAPI.ClearSamasterFieldsValue();
				PriceDiscTaxAPI.samasterPricingUnit = 1M;


				PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", 1M, dFuelLevy, 0, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);

				ARTRANS.Reread();
				ARDETAIL.Clear();
				ARDETAIL.Reread();
				ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
				ARDETAIL.LINE_NO = ARTRANS.DETAIL_LINES + 1;
				ARDETAIL.DEBTOR = sDebtor;
				ARDETAIL.BRANCH = ARTRANS.SALES_BRANCH;
				ARDETAIL.WAREHOUSE = ARTRANS.WAREHOUSE;
				ARDETAIL.DESCRIPTION = "FUEL LEVY";
				ARDETAIL.ITEM = "/F";
				ARDETAIL.DISSECTION = "/F";
				ARDETAIL.QUANTITY = 1M;
				ARDETAIL.PRICE_CODE = ARMASTER.PRICE_CODE;
				ARDETAIL.PRICE = dFuelLevy;
				ARDETAIL.DISC_PERCENT = 0;
				ARDETAIL.GROSS = nThisGross;
				ARDETAIL.EXTENSION = nThisNett;
				ARDETAIL.COST = nThisNett - nThisTax;

                PriceDiscTaxAPI.WriteTaxDetailData_CL(ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, ARTRANS.DATE_RAISED, Convert.ToInt16(ARTRANS.PERIOD_RAISED),
                                                Convert.ToInt16(ARTRANS.YEAR_RAISED), ARDETAIL.DEBTOR, ARTRANS.EXCHANGE_CODE, ARTRANS.INVOICE_RATE, ARDETAIL.BRANCH, ARTRANS.ADJ_NOTE,
                                                ARTRANS.EXPORT_DEBTOR, ARDETAIL.DISSECTION, 0M, "", "", nThisGross, ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX, SYSCONT.COUNTRY.CompareTo("AUS") == 0);

				ARDETAIL.CUST_VOLUME = 1M;
				ARDETAIL.CUST_ORD_QTY = 1M;
				ARDETAIL.CUST_SHIP_QTY = 1M;
				ARDETAIL.CUST_PRICE = dFuelLevy;
				ARDETAIL.CUST_DEC_PLACES = 0;
				ARDETAIL.PRICING_UNIT = 1M;
				ARDETAIL.EDIT_STATUS = 11M;
				ARDETAIL.Save();

				ARTRANS.GROSS += ARDETAIL.GROSS;
				ARTRANS.COST += ARDETAIL.COST;
				ARTRANS.NETT += ARDETAIL.EXTENSION;
				ARTRANS.FREIGHT += ARDETAIL.EXTENSION;
				ARTRANS.FREIGHT_TAX += ARDETAIL.TAX;
				ARTRANS.STATE_AMOUNT = ARTRANS.NETT;
				ARTRANS.DETAIL_LINES++;

				PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
				ARTRANS.Save();

				if (!StringEx.In("**S", sDebtor) && !StringEx.In("*M", sDebtor))
				{
					if (ARTRANS.TYPE.CompareTo("DI") == 0)
						UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, ARDETAIL.EXTENSION);
					else
						UpdateArmasterUnprinted(ARTRANS.CENTRAL_DEBTOR, ARDETAIL.EXTENSION * -1M);
				}

				ARTRANS.Unlock();
			}
			catch (Exception exc)
			{
				dataClass.logTrace.WriteException(exc);
				TranUpdateException("ZALROTIX.CreateFuelLevyLine: Ex: " + exc.Message.ToString());
			}

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFuelLevyLine - LogPoint: 59999");
		}


		/// <summary>
		/// Returns true when dTranDate falls on or after the first day of the period that follows
		/// iPeriod/iYear. Period start dates are read from SYSCONT.S4.
		/// </summary>
		internal bool CheckIfFutureTrans(int iPeriod, int iYear, DateTime dTranDate)
		{
			string sYear = string.Empty;
			string sPrevPeriodDate = string.Empty;
			string sSubstring = string.Empty;

			DateTime dPeriodFirstDate;
			DateTime dNextPeriodDate;

			bool bResult = false;
			int iNextPeriod = 0;
			int iNextYear = 0;
			int iPosition = 0;
			int iSystemPeriodCounter = 0;

			dTranDate = dTranDate.Date;
			iNextPeriod = iPeriod;
			iNextYear = iYear;
			dPeriodFirstDate = dTranDate;

			// Moves to the following period and wraps past the last one. With 13 periods, the wrap
			// goes to period 2 rather than 1, and either way the year advances.
			iNextPeriod++;

			if (iNextPeriod > (int)SYSCONT.PERIODS)
			{
                if ((int)SYSCONT.PERIODS == 13)
                    iNextPeriod = 2;
                else
                    iNextPeriod = 1;
				iNextYear++;
			}

			// Each period's start date is a four-character day-and-month entry. Period 4 starts at
			// offset 12 of the 54-character block taken from position 14 of S4.
			iPosition = ((iNextPeriod - 1) * 4) + 1;
			sSubstring = SYSCONT.S4.PadRight(69);
			sSubstring = sSubstring.Substring(14, 54);
			// The last two characters of the block are a period counter. When it is not 1, periods
			// at or after it fall in the following calendar year. With counter 7 and next period
			// 8, the year is incremented.
			iSystemPeriodCounter = Convert.ToInt32(sSubstring.Substring(52, 2));
			sPrevPeriodDate = sSubstring.Substring(iPosition - 1, 4);

			if (iSystemPeriodCounter != 1)
			{
				if (iNextPeriod >= iSystemPeriodCounter)
				{
					iNextYear++;
				}
			}
			
			sYear = Convert.ToString(iNextYear);
			sPrevPeriodDate = sPrevPeriodDate + "/" + sYear;
			// Inserting "/" after the first two characters turns the entry into a day/month/year
			// string. Convert.ToDateTime parses it with the current culture, so it depends on
			// day-first parsing.
			sPrevPeriodDate = sPrevPeriodDate.Insert(2, "/");
			// A 29 February start is moved to 28 February in non-leap years so that the parse does
			// not fail.
			if (!DateTime.IsLeapYear(iNextYear) && sPrevPeriodDate.StartsWith("29/02/"))
				sPrevPeriodDate = "28/02/" + sYear;

			dNextPeriodDate = Convert.ToDateTime(sPrevPeriodDate);	

			if (!DateTime.IsLeapYear(dNextPeriodDate.Year))
			{
				if (Convert.ToInt32(Convert.ToDateTime(sPrevPeriodDate).Month) == 2)
				{
					if (Convert.ToInt32(Convert.ToDateTime(sPrevPeriodDate).Day) == 29)
					{
						dPeriodFirstDate = Convert.ToDateTime("28/02/" + sYear);
						sPrevPeriodDate = Convert.ToString(dPeriodFirstDate);
					}		
				}
			}
			
			dPeriodFirstDate = Convert.ToDateTime(sPrevPeriodDate);
			
			if (dTranDate >= dPeriodFirstDate)
				bResult = true;
			else
				bResult = false;
			
			return bResult;
		}


        /// <summary>
        /// INVOICE_NO is the primary key, so each invoice can appear once, and adding a duplicate
        /// raises a constraint error. The columns are added only on the first call, while every
        /// call clears the rows.
        /// </summary>
        public void SetupInvoicesLstTable()
        {

            if (!InvoicesLst.Columns.Contains("INVOICE_NO"))
            {
                InvoicesLst.Columns.Add("INVOICE_NO", typeof(string));
                InvoicesLst.Columns.Add("FUEL_LEVY", typeof(string));
                InvoicesLst.PrimaryKey = new DataColumn[1] { InvoicesLst.Columns["INVOICE_NO"] };
                InvoicesLst.AcceptChanges();
            }
            InvoicesLst.Clear();
        }

        /// <summary>
        /// Returns "OK", or the error text from ReleaseOrderInitialise when release-order setup
        /// fails. In the failure case the control settings below are not loaded.
        /// </summary>
        public string UpdateTransaction_Initialise()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction_Initialise - LogPoint: 50000");

            if (!iReleaseOrderInitialised.Equals(1))
            {
                string rel_init = ReleaseOrderInitialise();
                if (!rel_init.Equals("OK"))
                    return rel_init;

                LoadControlFileSettings();
                SetDefaultReleaseSelectionCriteria();
            }

            // Customer-product statistics are updated only when SM is installed and the
            // SM_STOCKLINES variable is "Y". A missing variable counts as off.
            bUpdateSmcuspro = SYSCONT_SM_INSTALL;
            if (bUpdateSmcuspro)
            {
                if (FindSysvars("SM_STOCKLINES"))
                    bUpdateSmcuspro = SYSVARS.VALUE.Trim().Equals("Y");
                else
                    bUpdateSmcuspro = false;
            }

            // An empty dissection means no DR_FUEL_LEVY_DISS variable exists.
            if (FindSysvars("DR_FUEL_LEVY_DISS"))
                sFuelLevyDissection = SYSVARS.VALUE.Trim();
            else
                sFuelLevyDissection = string.Empty;

            SYSCONT_SM_WeeklySales = SYSCONT.SM_WEEKLYSALES.CompareTo("Y") == 0;
            bDoWeeklySales = SYSCONT_SM_WeeklySales && SYSCONT_SM_INSTALL;

            FUTURE_PERIOD = false;
            // When future posting is allowed ("A" or "Y"), FUTURE_PERIOD records whether today is
            // already in or past the period after the current debtors period.
            if (SYSCONT.DR_ALLOW_FUTURE.Equals("A") || SYSCONT.DR_ALLOW_FUTURE.Equals("Y"))
            {
                if (CheckIfFutureTrans((int)SYSCONT.DR_PERIOD, (int)SYSCONT.DR_FIN_YEAR, DateTime.Now.Date))
                    FUTURE_PERIOD = true;
                else
                    FUTURE_PERIOD = false;
            }

            SYSCONT_GL_INSTALL = SYSCONT.GL_INSTALL.Equals("Y");
            SYSCONT_SM_INSTALL = SYSCONT.SM_INSTALL.Equals("Y");
            SYSCONT_GL_DEBIT_BR = SYSCONT.GL_DEBIT_BR;
            SYSCONT_GL_CREDIT_BR = SYSCONT.GL_CREDIT_BR;

            bArdebstkForBatches = SYSCONT.DR_UPD_SUMMARY.Equals("Y");

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction_Initialise - LogPoint: 59999");

            return "OK";
        }

        private void initialiseTransactionVariables()
        {
            // The local total is the gross converted by the invoice rate, e.g. gross 200 at rate
            // 0.8 gives 250. A zero INVOICE_RATE makes the decimal division throw.
            dcLocalTotal = DecimalEx.Round(ARTRANS.GROSS / ARTRANS.INVOICE_RATE);
            dcDissectionTotal = 0.00M;
            dcFreightFactor = 0.00M;
            dcFreightFactorTotal = 0.00M;
            dcRoundedCost = 0.00M;
            dcRoundedCost2 = 0.00M;
            dcRebateAmount = 0.00M;
            dcLocalAmount = 0.00M;
            bUpdateSalesStock = false;
            bUpdateSalesMaster = false;
            dcTranSalesRebate = 0.00M;
            dcTranSalesCost = 0.00M;
            dcTranSalesSales = 0.00M;
            dcLocLineCost = 0.00M;
            dcLocLineSales = 0.00M;
            sIncupdatOrder = string.Empty;

            dcOSCost = 0.00M;
            dcCustomerRebateAmount = 0.00M;
            dcCustomerRebateTotal = 0.00M;
            sContractNumber = string.Empty;
        }

        /// <summary>
        /// Counts rebate rows for the transaction's debtor. It first checks NexusTables for
        /// 'sacusreb' so that the second query is never run against a table that is not there. When
        /// the table is absent, the first count of zero is returned as false.
        /// </summary>
        private bool checkForCustomerRebates()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckForCustomerRebates - LogPoint: 50000");
            object rowCount = dataClass.ExecuteScalar("SELECT count(*) FROM NexusTables WHERE tablename = 'sacusreb'");
            if (((int)rowCount) > 0)
            {
                rowCount = dataClass.ExecuteScalar("SELECT count(*) FROM sacusreb WHERE DEBTOR = @Param", ARTRANS.DEBTOR);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckForCustomerRebates - LogPoint: 59999");
            return (int)rowCount > 0;
        }

		/// <summary>
		/// Does nothing unless the tables are open. It resets TablesOpened at the end, so a
		/// repeated call is harmless.
		/// </summary>
		internal void UpdateTransactionCloseTables()
		{
			if (!TablesOpened) return;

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

			// The SM history tables are closed only under the same install flags that govern their
			// use.
			if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
			{
				SMCURENT.Close();
				SMHISTRY.Close();
			}

			if (SYSCONT_SM_INSTALL)
			{
				SMWKSHIS.Close();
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
	}
}
