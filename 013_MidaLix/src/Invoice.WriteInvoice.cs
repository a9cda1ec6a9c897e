/*
 * Writes an imported invoice or credit note into the debtor tables. writeInvoice takes a number
 * from getNextInvoiceNumber when TRAN_NO is empty, creates the ARTRANS header with zero totals
 * through CreateArtrans, and then handles each DETAIL row: it reads and validates the row, writes
 * an ARDETAIL line through CreateArdetail and, on a "DI" transaction, allocates stock with
 * AllocateStockCL. Each detail line rereads ARTRANS and adds its amounts to the header's running
 * totals, so CreateArtrans must run before the first line. Errors are collected in the shared
 * dtErrors table through AddError, and TranUpdateException rolls back any open SQL transaction and
 * by default throws RecordUpdateException.
 */
using System;
using System.Data;
using System.Transactions;
using System.Data.SqlClient;

using Brarara;

namespace MidaLix
{
	public partial class Invoice
	{
		
		/// <summary>
		/// Closes every table the import opened, including the zalrotix copies of ARMASTER,
		/// SACUSSTK and SYSVARS, and then closes the SQL interface connection and the
		/// PriceDiscTaxAPI connection. SASTKLOCDef is cleared rather than closed.
		/// </summary>
		private void closeImportTables()
		{
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.closeImportTables - LogPoint: " + 50000);
			
			APCHEQUE.Close();
			ARMASTER.Close();
			ARDISSEC.Close();
			ARSALES.Close();
			ARDELIV.Close();
			ARTRANS.Close();
			ARDETAIL.Close();
			ARHISHEA.Close();
			ARRECODE.Close();
			ARRESCOD.Close();
			ARPAYMNT.Close();
			SAMASTER.Close();
			SAWHOUSE.Close();
			SACUSSTK.Close();
			SACSTCHG.Close();
			SABATCH.Close();
			SALOCMAS.Close();
			SASTKLOC.Close();
			SASTKLOCDef.Clear();
			SAEXTDET.Close();
			SYSBRNCH.Close();
			SYSEXCHN.Close();
			SYSDESC.Close();
			SYSTAGS.Close();
			SYSDTTAX.Close();
			SYSLOGON.Close();
			zalrotix.ARMASTER.Close();
			zalrotix.SACUSSTK.Close();
			zalrotix.SYSVARS.Close();
			SYSBANK.Close();
			

			dataClass.sqlInterface.SqlCloseConnection();
			PriceDiscTaxAPI.dbConnection.Close();
			
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.closeImportTables - LogPoint: " + 59999);
		}
		
		/// <summary>
		/// Appends one row to dtErrors. The table must already have ErrorCode, ErrorType,
		/// ErrorMessage and ErrorStatus columns, or the indexer throws. In this file, status "E"
		/// marks client data errors and "I" marks system messages.
		/// </summary>
		public void AddError(
			ref DataTable dtErrors,
			string sErrorCode,
			string sErrorType,
			string sErrorMessage,
			string sErrorStatus)
		{
			DataRow drError;
			drError = dtErrors.NewRow();
			drError["ErrorCode"] = sErrorCode;
			drError["ErrorType"] = sErrorType;
			drError["ErrorMessage"] = sErrorMessage;
			drError["ErrorStatus"] = sErrorStatus;
			dtErrors.Rows.Add(drError);
		}
		
		private void writeInvoice(DataSet dsInvoiceImport, ref DataTable dtErrors)
		{
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.writeInvoice - LogPoint: " + 50000);
			
				// A number is drawn only when TRAN_NO is empty, so a supplied number is used as it
				// stands.
				if (TRAN_NO.Equals(string.Empty))
				TRAN_NO = getNextInvoiceNumber();
			CreateArtrans(TRAN_NO);
			// liLineNum counts source rows from 1 and is passed to validateLine. dcLastLineNumber
			// is the stored line number and restarts at 0 for each invoice.
			int liLineNum = 0;
			dcLastLineNumber = 0;
			foreach (DataRow detailRow in dsInvoiceImport.Tables["DETAIL"].Rows)
			{
				liLineNum += 1;
				readXMLDetail(detailRow, dsInvoiceImport);
				validateLine(detailRow, liLineNum, false);
				// With SUPPLIED_LINE_NUMBERS "Y", the imported LINE_NUMBER is stored as given, so
				// rows numbered 10 and 20 keep 10 and 20. Otherwise the same rows become 1 and 2,
				// in row order.
				if (SUPPLIED_LINE_NUMBERS.Equals("Y"))
					dcLastLineNumber = LINE_NUMBER;
				else
					dcLastLineNumber++;
				CreateArdetail(TRAN_NO, dcLastLineNumber);
				// A credit note allocates nothing: its returned stock is booked when it is posted.
				if (bStock && sTranType.Equals("DI"))
					AllocateStockCL(dtErrors);
			} // for each detail record
			// The debtor is read again so that UNPRINTED_INV is added to the current stored value.
			// NETT is the header total built up by CreateArdetail; a credit note takes it off, as
			// its posting puts it back.
			ARMASTER.Reread();
			// Example: with NETT 115 and UNPRINTED_INV 500, an invoice leaves 615 and a "DC"
			// leaves 385.
			ARMASTER.UNPRINTED_INV += sTranType.Equals("DC") ? -ARTRANS.NETT : ARTRANS.NETT;
			ARMASTER.Save();
			ARMASTER.Unlock();
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.writeInvoice- LogPoint: " + 59999);
		} // private void writeInvoice()
		/// <summary>
		/// Builds and saves the header for sInvoiceNumber from the ARMASTER debtor, the imported
		/// header fields and SYSCONT settings. Every money total is set to zero so that
		/// CreateArdetail can add to it. PriceDiscTaxAPI is reset and loaded with the debtor and
		/// the sales-branch tax header data before the header tax fields are written from it at the
		/// end.
		/// </summary>
		internal void CreateArtrans(string sInvoiceNumber)
		{
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.CreateArtrans - LogPoint: " + 50000);
			try
			{
			PriceDiscTaxAPI.ClearArmasterFieldsValue();
				invoice.dataClass.logTrace.WriteVersbose("MidaLix.Invoice.CreateArtrans - LogPoint: " + 10000);
			PriceDiscTaxAPI.GetArmaster(DEBTOR.TrimEnd());
				invoice.dataClass.logTrace.WriteVersbose("MidaLix.Invoice.CreateArtrans - LogPoint: " + 10001);
			PriceDiscTaxAPI.InitTaxHeaderData("C", SALES_BRANCH);
				invoice.dataClass.logTrace.WriteVersbose("MidaLix.Invoice.CreateArtrans - LogPoint: " + 10002);
			
			
			ARTRANS.Clear();
			ARTRANS.Reread();
			
			ARTRANS.TRAN_NO = sInvoiceNumber;
			ARTRANS.DEBTOR = ARMASTER.CODE;
			ARTRANS.CENTRAL_DEBTOR = ARMASTER.CENTRAL_DEBTOR;
			ARTRANS.BRANCH = BRANCH;
			ARTRANS.SALES_BRANCH = SALES_BRANCH;
			ARTRANS.CENTRAL_BRANCH = ARMASTER.CENTRAL_BRANCH;

			ARTRANS.TYPE = sTranType;
			
			ARTRANS.CREATED_IN = "S";
			ARTRANS.DEL_NAME = DEL_NAME;
			ARTRANS.DEL_ADDRESS1 = DEL_ADDRESS1;
			ARTRANS.DEL_ADDRESS2 = DEL_ADDRESS2;
			ARTRANS.DEL_ADDRESS3 = DEL_ADDRESS3;
			ARTRANS.DEL_SUBURB = DEL_SUBURB;
			ARTRANS.DEL_POST_CODE = DEL_POST_CODE;
			ARTRANS.DEL_COUNTRY = DEL_COUNTRY;
			ARTRANS.DEL_INST1 = COMMENT1;
			ARTRANS.DEL_INST2 = COMMENT2;
			ARTRANS.DATE_RAISED = DATE_RAISED.Date;
			ARTRANS.CUST_ORDER = CUST_ORDER;
			ARTRANS.DEPARTMENT = ARMASTER.DEPARTMENT;
			ARTRANS.TRANS_TYPE = SYSCONT.DR_DIRECT;
			ARTRANS.PRINT_TRANS = SYSCONT.DR_PRINT;
			ARTRANS.SALESMAN = SALESMAN;
			ARTRANS.COMMISSION = ARSALES.COMMISSION;
			ARTRANS.STATUS = 1;
			ARTRANS.PRICE_CODE = ARMASTER.PRICE_CODE;
			ARTRANS.TRADING_TERMS = ARMASTER.TRADING_TERMS;
			ARTRANS.DISC_PERCENT = DISC_PERCENT;
			ARTRANS.OPERATOR = sLoggedInUser;
			ARTRANS.CREATED_BY = sLoggedInUser;
			ARTRANS.SPARE_NUM_1 = SPARE_NUM_1;
			ARTRANS.SPARE_NUM_2 = SPARE_NUM_2;
			ARTRANS.SPARE_NUM_3 = SPARE_NUM_3;
			ARTRANS.SPARE_NUM_4 = SPARE_NUM_4;
			ARTRANS.SPARE_NUM_5 = SPARE_NUM_5;
			ARTRANS.SPARE_NUM_6 = SPARE_NUM_6;
			ARTRANS.SPARE_DATE_1 = SPARE_DATE_1.Date;
			ARTRANS.SPARE_STR = SPARE_STR;
			ARTRANS.WAREHOUSE = WAREHOUSE;
			ARTRANS.AGE = AGE;
			ARTRANS.DEFER_PERIODS = DEFER_PERIODS;
			ARTRANS.PERIOD_RAISED = SYSCONT.DR_PERIOD;
			ARTRANS.YEAR_RAISED = SYSCONT.DR_FIN_YEAR;
			// A negative AGE moves the raise period one past SYSCONT.DR_PERIOD.
			if (AGE < 0)
				ARTRANS.PERIOD_RAISED += 1;
			// Periods wrap into the next year. With 12 periods, period 12 plus one becomes period
			// 1 of YEAR_RAISED + 1.
			if (ARTRANS.PERIOD_RAISED > SYSCONT.PERIODS)
			{
				ARTRANS.PERIOD_RAISED = 1;
				ARTRANS.YEAR_RAISED += 1;
			}
			
			ARTRANS.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE;
			ARTRANS.INVOICE_RATE = EXCHANGE_RATE;

			
			getDeliveryRun(DATE_RAISED);
			ARTRANS.DELIVERY_RUN = sDeliveryRun;
			ARTRANS.DROP_SEQ = iDropSeq;

			// Totals start at zero. Each CreateArdetail call adds its line to COST, GROSS, NETT
			// and DISCOUNT, along with WEIGHT and VOLUME.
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
			ARTRANS.TAX_EXEMPTION1 = ARMASTER.TAX_EXEMPTION1;
			ARTRANS.TAX_EXEMPTION2 = ARMASTER.TAX_EXEMPTION2;
			ARTRANS.TAX_EXEMPTION3 = ARMASTER.TAX_EXEMPTION3;
			ARTRANS.TAX_EXEMPTION4 = ARMASTER.TAX_EXEMPTION4;
			ARTRANS.TAX_EXEMPTION5 = ARMASTER.TAX_EXEMPTION5;
			ARTRANS.TAX_EXEMPTION6 = ARMASTER.TAX_EXEMPTION6;
			ARTRANS.TAX_DEL_STATE = ARMASTER.TAX_DEL_STATE;
			ARTRANS.EDIT_STATUS = 11;
			// The header is first saved with ACTIVE "Y". Each CreateArdetail call saves it again
			// with ACTIVE "N".
			ARTRANS.ACTIVE = "Y";

		PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", ARTRANS, PriceDiscTaxAPI.ArtransTaxFields (ARTRANS));
			
			ARTRANS.Save();
			ARTRANS.Unlock();
			}
			catch (Exception e) {
			invoice.dataClass.logTrace.WriteException(e);
			// INVIMP400 is recorded here, then TranUpdateException adds an INVIMP890 row with the
			// same message and throws. As a result, the closing log point is reached only on
			// success.
			AddError(ref dtErrors, "INVIMP400", "Client data error", "getNextCreateArtrans: Ex: " + e.Message.ToString(), "E");
			TranUpdateException("MidaLix.WriteInvoice.CreateArtrans: Ex: " + e.Message.ToString());
			}
			invoice.dataClass.logTrace.WriteInformation("MidaLix.WriteInvoice.CreateArtrans - LogPoint: " + 59999);
		}
		
		/// <summary>
		/// Writes one detail line and folds it into the header. Comment lines save only their
		/// identifying fields and return without touching ARTRANS. Other lines may be repriced and
		/// are then taxed through PriceDiscTaxAPI. Their cost comes from the batch or from the
		/// SYSCONT.SO_COST method. The line is saved, its amounts are added to ARTRANS, and the
		/// header is saved again. An exception is logged and passed to TranUpdateException, which
		/// throws.
		/// </summary>
		internal void CreateArdetail(string sInvoiceNumber, decimal dcInvoiceLine)
		{
			invoice.dataClass.logTrace.WriteInformation("MidaLix.WriteInvoice.CreateArdetail  INVOICE: " + sInvoiceNumber.TrimEnd() + " LINE: " + dcInvoiceLine.ToString () + " - LogPoint: " + 50000);
			PriceDiscTaxAPI.ClearSamasterFieldsValue();
			PriceDiscTaxAPI.ClearSysistaxFieldsValue();
			try
			{
				ARDETAIL.Clear();
				ARDETAIL.Reread();

				ARDETAIL.BRANCH = LINE_BRANCH.ToUpper().Trim();
				ARDETAIL.DEBTOR = LINE_DEBTOR.ToUpper().Trim();
				ARDETAIL.TRAN_NO = sInvoiceNumber;
				ARDETAIL.LINE_NO = dcInvoiceLine;
				ARDETAIL.ITEM = LINE_ITEM.ToUpper().Trim();
				ARDETAIL.DESCRIPTION = LINE_DESCRIPTION;
				ARDETAIL.ORD_QTY = LINE_QUANTITY;
				ARDETAIL.QUANTITY = LINE_QUANTITY;
				// Freight and other-charge lines store a quantity of 1, while ORD_QTY keeps the
				// imported quantity.
				if (bFreight || bOther)
					ARDETAIL.QUANTITY = 1;
				ARDETAIL.PRICE_CODE = LINE_PRICE_CODE;
				ARDETAIL.PRICE = LINE_PRICE;
				ARDETAIL.DISC_PERCENT = LINE_DISC_PERCENT;
				ARDETAIL.DISSECTION = LINE_DISSECTION;
				ARDETAIL.DISSECTION_COS = LINE_DISSECTION_COS;
				ARDETAIL.WAREHOUSE = LINE_WAREHOUSE;
				
				if (bComment)
				{
					ARDETAIL.Save();
					ARDETAIL.Unlock();
					return;
				}

			// The header is reread so the totals added below build on what the previous line
			// saved.
			ARTRANS.Reread();

				nDefaultPrice = LINE_PRICE;
				if (bStock)
					PriceDiscTaxAPI.GetSamaster(LINE_ITEM, ref LINE_WAREHOUSE);

				// Only stock lines with INC_PRICE "N" are repriced. Otherwise the imported
				// LINE_PRICE stands.
				if (INC_PRICE == "N" && bStock)
				{
					#region Get price and discounts
					ARDETAIL.PRICE = PriceDiscTaxAPI.PriceCodePrice(ARMASTER.CODE, ARDETAIL.ITEM, ARMASTER.PRICE_CODE, ref PriceDiscTaxAPI.samasterPrice, SAMASTER.PRICING_UNIT);
					nDefaultPrice = LINE_PRICE;

					string thisDiscountType = string.Empty;
					bool foundDisc = false;
					decimal thisDiscPrice = 0;
					decimal thisDiscPerc = 0;
					decimal thisDiscAmount = 0;
					decimal thisDiscActPrice = 0;
					USED_PRICE = string.Empty;
					// A contract or rebate price found for the debtor, category and item replaces
					// the price and zeroes the line discount. It also sets USED_PRICE to "C",
					// which skips the discount lookup below.
					if (PriceDiscTaxAPI.ContractRebatePrice(
						ARMASTER.CODE,
						ARMASTER.CUST_CATEGORY,
						PriceDiscTaxAPI.armasterUserCategory,
						SAMASTER.CODE,
						ARTRANS.DATE_RAISED.Date,
						ref thisDiscActPrice))
					{
						ARDETAIL.PRICE = thisDiscActPrice;
						ARDETAIL.DISC_PERCENT = 0;
						nThisDiscount = 0;
						nUnitDiscount = 0;
						USED_PRICE = "C";
					}
					if (USED_PRICE.CompareTo("C") != 0)
						{
						PriceDiscTaxAPI.GetDiscount(
							ARMASTER.CODE,
							ARMASTER.CUST_CATEGORY,
							ARTRANS.DISC_PERCENT,
							SAMASTER.WAREHOUSE,
							SAMASTER.CODE,
							ARDETAIL.QUANTITY,
							ARTRANS.DATE_RAISED.Date,
							ARDETAIL.PRICE,
							ref thisDiscountType,
							ref foundDisc,
							ref thisDiscPrice,
							ref thisDiscPerc,
							ref thisDiscActPrice,
							ref thisDiscAmount);
						// Types "B" and "V" set bBulkDisc. When no discount is found and the type
						// is neither of these, LINE_DISC_PERCENT is cleared.
						if (thisDiscountType == "B" || thisDiscountType == "V")
							bBulkDisc = true;
						if (!foundDisc)
						{
							if (!(thisDiscountType == "B" || thisDiscountType == "V"))
								LINE_DISC_PERCENT = 0;
						}
						// Only when zalrotix.StringEx.In matches thisDiscountType against
						// "ADCMPQT" do the price and percent returned by GetDiscount replace the
						// line's own.
						if (zalrotix.StringEx.In(thisDiscountType, 1, "ADCMPQT"))
						{
							ARDETAIL.PRICE = thisDiscActPrice;
							ARDETAIL.DISC_PERCENT = thisDiscPerc;
						}
						}
					#endregion
				} // if (INC_PRICE == "N" && bStock)
				// Non-stock lines go to InitTaxDetailData with an empty item code, after
				// samasterPricingUnit is set to 1.
				if (!bStock) {
					PriceDiscTaxAPI.samasterPricingUnit = 1;
					PriceDiscTaxAPI.InitTaxDetailData ("C", "S", "", 
									ARDETAIL.QUANTITY, ARDETAIL.PRICE,
									ARDETAIL.DISC_PERCENT, 
									ref  nThisNett,ref  nThisTax,ref  nThisDiscount,ref  nThisGross);
				}
				else
				{
								PriceDiscTaxAPI.InitTaxDetailData("C", "S", ARDETAIL.ITEM, ARDETAIL.QUANTITY, ARDETAIL.PRICE, ARDETAIL.DISC_PERCENT,


												ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
				}
							// With CALCULATETAX "N", the imported tax replaces the computed tax.
							// The first tax entry is overridden with LINE_TAX rounded to 2 places
							// away from zero, so 12.345 becomes 12.35; it is 0 when the quantity
							// is not positive. Every later entry whose TAXCODE is not -1 is
							// overridden to 0.
							if (CALCULATETAX == "N")
				{
					nThisTax = 0;
					for(int iIndex = 0, k = PriceDiscTaxAPI.taxTab.Count; iIndex < k; iIndex++) {
						MireFen.IndividualTaxes tax =  (MireFen.IndividualTaxes)  PriceDiscTaxAPI.taxTab[iIndex];
						if (iIndex == 0)
							{
								tax.AMOUNTOVERRIDE = "Y";
								if (LINE_QUANTITY > 0)
									tax.TAXAMOUNT = Math.Round(LINE_TAX, 2, MidpointRounding.AwayFromZero);
						        else
							tax.TAXAMOUNT = 0.00m;
						nThisTax += tax.TAXAMOUNT;
						}
						else
							{
							if (!(Convert.ToInt32(tax.TAXCODE) == -1))
							{
							tax.AMOUNTOVERRIDE = "Y";
							tax.TAXAMOUNT = 0.00m;
							}
							}
					}

					// Nett is rebuilt from the overridden tax. For example, gross 100, discount 10
					// and tax 9 give 99.
					nThisNett = (nThisGross - nThisDiscount + nThisTax);
				}

				ARDETAIL.GROSS = nThisGross;
				ARDETAIL.DISCOUNT = nThisDiscount;
				ARDETAIL.EXTENSION = nThisNett;

				
				// Stock cost is a per-costing-unit rate times quantity, and a batch item's
				// SABATCH.COST takes precedence over SO_COST. Example: AVERAGE_COST 50,
				// COSTING_UNIT 10 and quantity 4 give 50 / 10 * 4 = 20.
				if (bStock)
				{
					ARDETAIL.WEIGHT = LINE_QUANTITY * SAMASTER.WEIGHT;
					ARDETAIL.VOLUME = LINE_QUANTITY * SAMASTER.VOLUME;
					if (bBatchItem)
					{
						thisCost = SABATCH.COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
					}
					else if (SYSCONT.SO_COST == "S")
					{
						thisCost = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
					}
					else  if (SYSCONT.SO_COST == "A")
					{
						thisCost = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
					}
					else  if (SYSCONT.SO_COST == "L")
					{
						thisCost = SAMASTER.LAST_COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
					}
					ARDETAIL.COST = thisCost;
					ARDETAIL.DECIMAL_PLACES = SAMASTER.DECIMAL_PLACES;
					// The alternate quantity and conversion fields are set only when the item has
					// a non-zero CONV_FACTOR.
					if (SAMASTER.CONV_FACTOR != 0)
					{
						ARDETAIL.ALT_QTY = LINE_QUANTITY * SAMASTER.CONV_FACTOR;
						ARDETAIL.CONV_FACTOR = SAMASTER.CONV_FACTOR;
						ARDETAIL.CONV_FACT_BASE = SAMASTER.CONV_FACT_BASE;
					}
					ARDETAIL.PRICING_UNIT = SAMASTER.PRICING_UNIT;
				}
				else if (bMisc)
				{
					thisCost = LINE_MISC_UNIT_COST * LINE_QUANTITY;
					ARDETAIL.COST = thisCost;
					ARDETAIL.DECIMAL_PLACES = 2;
					ARDETAIL.PRICING_UNIT = 1;
				}
				else if (bFreight || bOther)
				{
					ARDETAIL.QUANTITY = 1;
					// Freight and other lines take as cost their nett less tax, which is the
					// amount charged before tax.
					thisCost = (nThisNett - nThisTax);	
					ARDETAIL.COST = thisCost;
					ARDETAIL.DECIMAL_PLACES = 0;
					ARDETAIL.PRICING_UNIT = 1;
				}

				// Customer-specific pricing applies only when CUSTOMER_SPECIFIC is "Y" and
				// zalrotix.CUST_SC_EXISTS is set. Otherwise the customer fields mirror the base
				// quantity and price, with a volume of 1.
				if (CUSTOMER_SPECIFIC == "Y" && zalrotix.CUST_SC_EXISTS)
				{
					ARDETAIL.CUST_PRICE = zalrotix.ConvtBaseToCustPrice(ARDETAIL.PRICE, zalrotix.dcCustVolume, SAMASTER.PRICING_UNIT, 4, zalrotix.cFrBasePriRnd);
					ARDETAIL.CUST_VOLUME = zalrotix.dcCustVolume;
					ARDETAIL.CUST_ORD_QTY = LINE_CUST_QUANTITY;
					ARDETAIL.CUST_SHIP_QTY = LINE_CUST_QUANTITY;
					ARDETAIL.CUST_DEC_PLACES = zalrotix.iCustDecPlaces;
				}
				else
				{
					ARDETAIL.CUST_VOLUME = 1;
					ARDETAIL.CUST_ORD_QTY = LINE_QUANTITY;
					ARDETAIL.CUST_SHIP_QTY = LINE_QUANTITY;
					ARDETAIL.CUST_PRICE = LINE_PRICE;
					ARDETAIL.CUST_DEC_PLACES = ARDETAIL.DECIMAL_PLACES;
				}
				ARDETAIL.UPDATE_SA_QTY = LINE_RETURN_STOCK;
				// ORIGINAL_QTY is written only when ARDETAIL has that column, addressed by its
				// ordinal.
				if (!(ARDETAIL.Ordinal("ORIGINAL_QTY") == -1))
				ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_QTY")] = LINE_QUANTITY;
				ARDETAIL.SPARE_NUM_1 = LINE_SPARE_NUM_1;
				ARDETAIL.SPARE_NUM_2 = LINE_SPARE_NUM_2;
				ARDETAIL.SPARE_NUM_3 = LINE_SPARE_NUM_3;
				ARDETAIL.SPARE_NUM_4 = LINE_SPARE_NUM_4;
				ARDETAIL.SPARE_NUM_5 = LINE_SPARE_NUM_5;
				ARDETAIL.SPARE_NUM_6 = LINE_SPARE_NUM_6;
				ARDETAIL.SPARE_DATE_1 = LINE_SPARE_DATE_1;
				ARDETAIL.SPARE_STR = LINE_SPARE_STR;
				ARDETAIL.EDIT_STATUS = 11;
				

			// The tax detail is written on a taxable amount of gross less discount. The last
			// argument is true only when SYSCONT.COUNTRY is "AUS".
			PriceDiscTaxAPI.WriteTaxDetailData_CL(sTranType, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, ARTRANS.DATE_RAISED, (short)ARTRANS.PERIOD_RAISED,
(short)ARTRANS.YEAR_RAISED,
ARTRANS.DEBTOR, ARTRANS.EXCHANGE_CODE,
ARTRANS.INVOICE_RATE, ARDETAIL.BRANCH, "N", ARTRANS.EXPORT_DEBTOR,
ARDETAIL.DISSECTION, 0.00m, "", "",
nThisGross - nThisDiscount, ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX, (SYSCONT.COUNTRY == "AUS"));
			
				ARDETAIL.Save();
				
				// Line amounts accumulate into the header. STATE_AMOUNT follows the new NETT.
				// DETAIL_LINES keeps the highest line number, so supplied numbers of 20 and then
				// 10 leave it at 20.
				ARTRANS.COST += ARDETAIL.COST;
				ARTRANS.GROSS += ARDETAIL.GROSS;
				ARTRANS.NETT += ARDETAIL.EXTENSION;
				ARTRANS.DISCOUNT += ARDETAIL.DISCOUNT;
				if (bFreight)
				{
					ARTRANS.FREIGHT += ARDETAIL.EXTENSION;
					ARTRANS.FREIGHT_TAX += ARDETAIL.TAX;
				}
				ARTRANS.STATE_AMOUNT = ARTRANS.NETT;
				if (ARDETAIL.LINE_NO > ARTRANS.DETAIL_LINES)
					ARTRANS.DETAIL_LINES = ARDETAIL.LINE_NO;
				ARTRANS.WEIGHT += ARDETAIL.WEIGHT;
				ARTRANS.VOLUME += ARDETAIL.VOLUME;

			PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", ARTRANS, PriceDiscTaxAPI.ArtransTaxFields (ARTRANS));

				ARTRANS.ACTIVE = "N";
				ARTRANS.Save();
				ARTRANS.Unlock();
			}
			catch (Exception e) {
				// Unlike CreateArtrans, this catch adds no INVIMP400 row. Only INVIMP890 is
				// recorded before the throw.
				invoice.dataClass.logTrace.WriteException(e);
				 TranUpdateException("MidaLix.WriteInvoice.CreateArdetail: Ex: " + e.Message.ToString()); 
			}
			invoice.dataClass.logTrace.WriteInformation("MidaLix.WriteInvoice.CreateArdetail - LogPoint: " + 59999);
		}
		
		/// <summary>
		/// Always terminates, by passing true.
		/// </summary>
		internal void TranUpdateException(string sException)
		{
			TranUpdateException(sException, true);
		}
		
		/// <summary>
		/// Rolls back only when the SQL interface reports an open transaction. A failing rollback
		/// is logged and recorded as INVIMP891 rather than escaping. The message, if not empty, is
		/// still recorded as INVIMP890, and RecordUpdateException is thrown unless bTerminate is
		/// false.
		/// </summary>
		internal void TranUpdateException(string sException, bool bTerminate)
		{
			if(dataClass.sqlInterface.inSqlTransaction)
			{
				try
				{
					dataClass.sqlInterface.SqlRollBack();
				}
				catch (Exception e)
				{
					invoice.dataClass.logTrace.WriteException(e);
					AddError(ref dtErrors, "INVIMP891", "System Error", "Rollback Exception Type: " + e.GetType()?.ToString() + " Message: " + e.Message, "I");
				}
			}
			
			if (sException != "")
			{
				AddError(ref dtErrors, "INVIMP890", "System Error", sException, "I");
			}
			
			if (bTerminate)
			{
				throw new RecordUpdateException();
			}
		}
		
		/// <summary>
		/// Draws the next INVOICE_NO, either from the system-wide counter or from a branch counter.
		/// </summary>
		internal string getNextInvoiceNumber()
		{
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.getNextInvoiceNumber - LogPoint: " + 50000 + " - LogPoint: " + 50000);
			
			string nextTran = string.Empty;
			try
			{
				
				// When numbers are not system-wide, they run per branch. bCyretro makes the sales
				// branch the numbering branch as well.
				if (SYSCONT.SYSTEM_WIDE_NOS == "N")
				{
					if (bCyretro)
						nextTran = TranNUM.IncBrnchNum("INVOICE_NO", SALES_BRANCH, SALES_BRANCH, string.Empty);
					else
						nextTran = TranNUM.IncBrnchNum("INVOICE_NO", BRANCH, SALES_BRANCH, string.Empty);
				}
				else
				{
					nextTran = TranNUM.IncSysNum("INVOICE_NO");
				}
			}
			catch (Exception e) {
			invoice.dataClass.logTrace.WriteException(e);
			AddError(ref dtErrors, "INVIMP400", "Client data error", "getNextInvoiceNumber: Ex: " + e.Message.ToString(), "E");
			TranUpdateException("MidaLix.Invoice.getNextInvoiceNumber: Ex: " + e.Message.ToString());
			}
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.getNextInvoiceNumber - LogPoint: " + 59999);
			return nextTran;
		}
		/// <summary>
		/// Decides whether the current SAMASTER item may go negative, and sets NEGATIVE_OK and
		/// NEGATIVE_STOCK to the same value. The warehouse's ALLOW_NEG is checked first. Only when
		/// it is neither "Y" nor "N" is the product group's NEGATIVE read, and after that
		/// SYSCONT.SO_NEGATIVE, where "Y" or "A" allows negatives. Example: ALLOW_NEG blank,
		/// NEGATIVE blank and SO_NEGATIVE "A" give true.
		/// </summary>
		internal void setNegativeFlag() {
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.setNegativeFlag - LogPoint: " + 50000);
			string result = "";
			object value;
			value = dataClass.ExecuteScalar(
					"SELECT [ALLOW_NEG] FROM SAWHOUSE WHERE CODE = @Param", SAMASTER.WAREHOUSE.Trim());
			// A missing row or a null column leaves result empty, which falls through to the next
			// level.
			if (value != null && value != DBNull.Value)
				result = (string)value;
			if (result.Trim().Equals("N")) {
				NEGATIVE_OK = false;
				NEGATIVE_STOCK = false;
				invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.setNegativeFlag - LogPoint: " + 59000);
			} else if (result.Trim().Equals("Y")) {
				NEGATIVE_OK = true;
				NEGATIVE_STOCK = true;
				invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.setNegativeFlag - LogPoint: " + 59001);
			} else {
				string result2 = "";
				value = dataClass.ExecuteScalar(
					"SELECT [NEGATIVE] FROM SAPRDGRP WHERE CODE = @Param", (SAMASTER.PROD_GROUP.Trim()));
				if (value != null && value != DBNull.Value)
					result2 = (string)value;
				if (result2.Trim().Equals("N")) {
					NEGATIVE_OK = false;
					NEGATIVE_STOCK = false;
					invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.setNegativeFlag - LogPoint: " + 59002);
				} else if (result2.Trim().Equals("Y")) {
					NEGATIVE_OK = true;
					NEGATIVE_STOCK = true;
					invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.setNegativeFlag - LogPoint: " + 59003);
				} else {
					NEGATIVE_OK = (SYSCONT.SO_NEGATIVE == "Y" || SYSCONT.SO_NEGATIVE == "A");
					NEGATIVE_STOCK = (SYSCONT.SO_NEGATIVE == "Y" || SYSCONT.SO_NEGATIVE == "A");
					invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.setNegativeFlag - LogPoint: " + 59004);
				}
			}
					
			
		}
		/// <summary>
		/// Sets the negative-stock flags first, and stops there for items of TYPE "N". The average
		/// cost is updated from thisCost, which CreateArdetail just set for this line, so this must
		/// run right after that line is written.
		/// </summary>
		internal void AllocateStockCL(DataTable dtErrors)
		{
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.AllocateStockCL - LogPoint: " + 50000);
			setNegativeFlag();
			if (SAMASTER.TYPE == "N")
				return;
			ARTRANS.Reread();
			// *************************************************************************
			// * Now do the allocation
			// *************************************************************************
			if (SAMASTER.ALLOC_METHOD == "M")
			{
				SAMASTER.Reread();
				SelectFromBatchesCL();
			}
			else if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" || SYSCONT.SO_COST == "F")
			{
				SAMASTER.Reread();
				SelectFromBatchesCL();
			}
			else
			{
				SAMASTER.Reread();
				SelectFromLocationsCL();
			}

			decimal unused = 0;
			// The old costs are kept so that Write_Cost_Change can compare them with the
			// recalculated ones.
			decimal oldAvgCost = SAMASTER.AVERAGE_COST;
			decimal oldLastCost = SAMASTER.LAST_COST;
			// The average cost is recalculated only for a non-zero quantity, using a unit cost of
			// thisCost over the absolute quantity. For example, a cost of 20 on quantity -4 gives
			// 5.
			if (ARDETAIL.QUANTITY != 0)
				NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(ARDETAIL.QUANTITY, thisCost / Math.Abs(ARDETAIL.QUANTITY), ref unused, ref SYSCONT, ref SAMASTER);

			SAMASTER.Save();
			if (SAMASTER.TYPE != "N")
			{
				Write_Cost_Change(oldAvgCost, SAMASTER.AVERAGE_COST, oldLastCost, SAMASTER.LAST_COST, false);
				// A SACSTCHG record of type "SB" / "I" is saved only when SAVE_COST_CHANGE is set.
				// It records the line, the on-hand quantity, the quantity and the cost.
				if (SAVE_COST_CHANGE)
				{
					SACSTCHG.TRAN_TYPE = "SB";
					SACSTCHG.CHG_TYPE = "I";
					SACSTCHG.TRAN_NO = ARDETAIL.TRAN_NO;
					SACSTCHG.LINE_NO = ARDETAIL.LINE_NO;
					SACSTCHG.ON_HAND = SAMASTER.ON_HAND;
					SACSTCHG.QUANTITY = ARDETAIL.QUANTITY;
					SACSTCHG.COST = ARDETAIL.COST;
					SACSTCHG.Save();
				}
			}

			// The line's BO_QTY is added to BACK_ORDER before the item is saved a final time and
			// unlocked.
			SAMASTER.BACK_ORDER += ARDETAIL.BO_QTY;
			SAMASTER.Save();
			SAMASTER.Unlock();
			invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.AllocateStockCL - LogPoint: " + 59999);
		}
		
	}
} 
