/*
 * Reverses an assembly on a sales order. It walks the component lines that follow the assembly
 * line in SODETAIL and returns each component to stock with cost and movement records. It then
 * takes the assembled item out of stock at the summed component cost. updateSoextdetBuild writes
 * the paired SAEXTDET and SATRANS movement rows that both stages use. The file also opens and
 * closes the table sets for cancelling and releasing, loads an order's header and detail rows, and
 * provides ReleaseSalesOrder overloads that set shared fields before passing to
 * ReleaseSalesOrder_Internal. Table handles are shared fields, so a record position set by one
 * call carries into the next.
 */
using System;
using System.Data;

namespace FennoRel
{
	public partial class ZALROTIX
	{
		/// <summary>
		/// Expects SODETAIL to already be positioned on the assembly line. A component that fails a
		/// check is logged to dtErrors and skipped without ending the method. Only assembly-stage
		/// lookup failures return error text. Each component's cost is added into the shared field
		/// dcAssemblyCost, which the assembly stage then uses as the build cost.
		/// </summary>
		private string disassembleAssembly(string sWarehouse, string sStockCode, string sLocation, string sOrderNumber, string sLineNumber, decimal dQuantity, string sJobNumber)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.disassembleAssembly - LogPoint: 50000");

			string sCode = string.Empty;
			string sWh = string.Empty;
			decimal dQty = 0M;
			decimal dCost = 0M;
			// Saved before the scan moves the SODETAIL cursor, so the assembly line can be found
			// again once the components are done.
			decimal dAssemblyLineNo = SODETAIL.LINE_NO;
			decimal dContentsLineNo = 0M;
			string sReturn = string.Empty;
			bool bFound = false;

			// Find order line which is a component in SODETAIL
			SODETAIL.Find(ref bFound, GT, 1);
			if (bFound)
				bFound = SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber);
			if (bFound)
				bFound = SODETAIL.L_TYPE.Equals("C");
			while (bFound)
			{
				// Starts at zero on each pass. If the try block fails before
				// CALC_NEW_STOCK_AVG_COST runs, it stays zero and the negative-stock adjustment
				// below is skipped for that component.
				decimal dAvgCost = new decimal();

				try
				{
					// Kept for the OVERWRITE_SO delete at the end of this component's processing.
					dContentsLineNo = SODETAIL.LINE_NO;
					sCode = SODETAIL.ITEM.TrimEnd();
					sWh = SODETAIL.WAREHOUSE.TrimEnd();

					// Find component in SAMASTER
					SAMASTER.Clear();
					SAMASTER.CODE = sCode;
					SAMASTER.WAREHOUSE = sWh;
					SAMASTER.Find(ref bFound, EQ, 1);
					// Each early exit must advance the cursor itself with the same three checks
					// before continue. Without this, the loop would re-read the same record
					// forever.
					if (!bFound)
					{
						sReturn = "MidaLix.ZALROTIX.disassembleAssembly: Component " + sCode + " not found" + (MULTI_WAREHOUSE ? " in WH: " + sWh : "");
						AddError(ref dtErrors, "SOIMP124", "Client data error", sReturn, "W");
						dataClass.logTrace.WriteCritical(sReturn);
						// Continue to look for more components
						SODETAIL.Find(ref bFound, GT, 1);
						if (bFound)
							bFound = SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber);
						if (bFound)
							bFound = SODETAIL.L_TYPE.Equals("C");
						continue;
					}

					// Check it's a valid stock item
					if (!SAMASTER.TYPE.Equals("N") && !SAMASTER.TYPE.Equals("Q"))
					{
						sReturn = "MidaLix.ZALROTIX.disassembleAssembly: Not a valid stock type on - " + SAMASTER.WAREHOUSE + "/" + SAMASTER.CODE;
						AddError(ref dtErrors, "SOIMP125", "Client data error", "disassembleAssembly: " + sReturn, "W");
						dataClass.logTrace.WriteCritical(sReturn);
						// Continue to look for more components
						SODETAIL.Find(ref bFound, GT, 1);
						if (bFound)
							bFound = SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber);
						if (bFound)
							bFound = SODETAIL.L_TYPE.Equals("C");
						continue;
					}

					SAMASTER.Reread();        // This seems necessary!!!!!!

					try
					{
						// If the quantity cannot be read, it is treated as zero.
						dQty = SODETAIL.QUANTITY;
					}
					catch
					{
						dQty = 0M;
					}

					// Calculate cost
					if (SYSCONT.SO_COST == "S")
						dCost = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * Math.Abs(dQty);
					else
						dCost = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * Math.Abs(dQty);

					// The running total of component costs becomes the assembly's outward cost
					// after the loop.
					dcAssemblyCost = dcAssemblyCost + dCost;

					// Update SAEXTDET
					sReturn = updateSoextdetBuild(sWh, sStockCode.TrimEnd(), sCode.TrimEnd(), SAMASTER.LOCATION, sOrderNumber, SODETAIL.LINE_NO.ToString(),
												"U", "I", dCost, Math.Abs(dQty), sJobNumber, SAMASTER.TYPE.Equals("N") ? "B" : "R");

					// Snapshot taken before averaging changes SAMASTER. Write_Cost_Change and
					// SACSTCHG use it below.
					decimal dOldAvgCost = SAMASTER.AVERAGE_COST;
					decimal dOldLastCost = SAMASTER.LAST_COST;
					decimal dOldOnHand = SAMASTER.ON_HAND;

					// dCost is always non-negative, so the unit cost takes dQty's sign. Example:
					// cost 6, quantity -5 gives -1.2. A zero quantity gives zero instead of
					// dividing. For type Q with ALLOC_METHOD "A" under standard costing, the
					// current average cost is used instead.
					decimal dCostAdj = dQty != 0M ? dCost / dQty : 0M;
					if (SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
						dCostAdj = SAMASTER.AVERAGE_COST;

					NexSAC.CALC_NEW_STOCK_AVG_COST(dQty, dCostAdj, ref dAvgCost, ref SYSCONT, ref SAMASTER);

					// Update SAMASTER
					if (SAMASTER.TYPE != "N")
					{
                        bool bUpdate = false;

                        if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                        {
                            bUpdate = sysCalendarModule.CLNDR_SA_FUT;
                            if (bUpdate)
                            {
                                if (SAMASTER.Ordinal("YEAR_PERIOD") != -1)
                                    bUpdate = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")]) != (sysCalendarModule.CLENDAR_SA_FIN_YEAR * 100) + sysCalendarModule.CLENDAR_SA_PERIOD;
                            }
                        }

						if (bUpdate)
						{
                            if (SAMASTER.Ordinal("FUT_COMP_QTY") != -1)
                            {
                                decimal dAmount = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_COMP_QTY")]) - dQty;
                                SAMASTER[SAMASTER.Ordinal("FUT_COMP_QTY")] = dAmount;
                            }
						}
						else
						{
							SAMASTER.MTD_COMP_QTY -= dQty;
							SAMASTER.YTD_COMP_QTY -= dQty;
						}
					}
					// Saved for every type, including N, so the averaging result is stored even
					// when the quantity fields are untouched.
					SAMASTER.Save();

					// Update SATRANS
					if (SAMASTER.TYPE != "N")
					{
						// Stock levels and SATRANS change only for types other than N.
						sReturn = updateStockLevel(sWh.TrimEnd(), sCode.TrimEnd(), dQty, dQty, 0M, true);
					}

					// Save stock cost change
					Write_Cost_Change(dOldAvgCost, SAMASTER.AVERAGE_COST, dOldLastCost, SAMASTER.LAST_COST, false);

					// Save stock level change
					if (SAVE_COST_CHANGE)
					{
						SACSTCHG.TRAN_TYPE = "SD";
						SACSTCHG.CHG_TYPE = "I";
						SACSTCHG.TRAN_NO = sOrderNumber;
						SACSTCHG.LINE_NO = Convert.ToDecimal(sLineNumber);
						SACSTCHG.ON_HAND = dOldOnHand;
						SACSTCHG.QUANTITY = dQty;
						SACSTCHG.COST = dCost;
						SACSTCHG.EDIT_STATUS = 11.00M;
						SACSTCHG.Save();
					}

					// Remove the component line if overwrite option set
					if (OVERWRITE_SO)
					{
                        dataClass.ExecuteNonQuery("DELETE FROM SODETAIL WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", sOrderNumber, dContentsLineNo);
					}

					// Unlock records not handled by Save.
					SAMASTER.Unlock();
				}
				catch (Exception exc)
				{
					dataClass.logTrace.WriteException(exc);
					TranUpdateException("ZALROTIX.DisassembleAssembly1: Ex: " + exc.Message.ToString());
				}

				// The adjustment runs only when the average-cost result is non-zero to two
				// decimals. Example: 0.004 rounds to 0.00 and is skipped, while 0.005 rounds away
				// from zero to 0.01 and runs. It uses whatever SAMASTER record is current.
				if (Math.Round(dAvgCost, 2, MidpointRounding.AwayFromZero) != 0)
				{
					int calcRetVal = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dAvgCost, SAMASTER.WAREHOUSE, sOrderNumber, Convert.ToDecimal(sLineNumber),
                                    ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, sysCalendarModule);
				}

				// Continue to look for more components
				SODETAIL.Find(ref bFound, GT, 1);
				if (bFound)
					bFound = SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber);
				if (bFound)
					bFound = SODETAIL.L_TYPE.Equals("C");
			}

			// Update Assembly component
			SODETAIL.Clear();
			SODETAIL.ORDER_NO = sOrderNumber;
			SODETAIL.LINE_NO = dAssemblyLineNo;
			SODETAIL.Find(ref FOUND, EQ, 1);

			bool bAssFound = false;

			// Find assembly in SAMASTER
			SAMASTER.Clear();
			SAMASTER.CODE = sStockCode;
			SAMASTER.WAREHOUSE = sWarehouse;
			SAMASTER.Find(ref bAssFound, EQ, 1);
			if (!bAssFound)
			{
				AddError(ref dtErrors, "SOIMP127", "Client data error", "disassembleAssembly: Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode, "W");
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.disassembleAssembly: Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode);
				return "Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode;
			}

			// Check it's a valid stock item
			if (!SAMASTER.TYPE.Equals("N") && !SAMASTER.TYPE.Equals("Q"))
			{
				sReturn = "Not a valid stock type on (Assembly) - " + sWarehouse + "/" + sStockCode;
				AddError(ref dtErrors, "SOIMP128", "Client data error", "disassembleAssembly: " + sReturn, "W");
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.disassembleAssembly: " + sReturn);
				return sReturn;
			}

			// Plays the same role for the assembly as dAvgCost does for each component.
			decimal dAvgCost2 = 0M;

			try
			{
				SAMASTER.Reread();        // This seems necessary!!!!!!

				// Update SAEXTDET
				sReturn = updateSoextdetBuild(sWarehouse, string.Empty, sStockCode.TrimEnd(), sLocation.TrimEnd(), sOrderNumber, sLineNumber,
												"U", "O", dcAssemblyCost, Math.Abs(dQuantity), sJobNumber, "R");

				decimal dOldAvgCost = SAMASTER.AVERAGE_COST;
				decimal dOldLastCost = SAMASTER.LAST_COST;
				decimal dOldOnHand = SAMASTER.ON_HAND;
                // Unit cost for the assembly. Example: components totalling 30 with a quantity of
                // 5 give 6. Averaging uses the DOWN variant because stock is leaving.
                decimal dCostAdj = dcAssemblyCost / dQuantity;
                if (SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
                    dCostAdj = SAMASTER.AVERAGE_COST;
                NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(dQuantity, dCostAdj, ref dAvgCost2, ref SYSCONT, ref SAMASTER);

				// Update SAMASTER
				SAMASTER.Save();

				// Update SATRANS
				if (SAMASTER.TYPE != "N")
				{
					// The quantity is negated, and the final flag is false, where the component
					// calls pass true.
					sReturn = updateStockLevel(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), dQuantity * -1M, dQuantity * -1M, 0M, false);
				}

				// Save stock costchange
				Write_Cost_Change(dOldAvgCost, SAMASTER.AVERAGE_COST, dOldLastCost, SAMASTER.LAST_COST, false);

				// Save stock level change
				if (SAVE_COST_CHANGE)
				{
					// Records the assembly outflow with both quantity and cost negated.
					SACSTCHG.TRAN_TYPE = "SD";
					SACSTCHG.CHG_TYPE = "I";
					SACSTCHG.TRAN_NO = sOrderNumber;
					SACSTCHG.LINE_NO = Convert.ToDecimal(sLineNumber);
					SACSTCHG.ON_HAND = dOldOnHand;
					SACSTCHG.QUANTITY = dQuantity * -1M;
					SACSTCHG.COST = dcAssemblyCost * -1M;
					SACSTCHG.EDIT_STATUS = 11.00M;
					SACSTCHG.Save();
				}

				// Unlock records not handled by Save.
				SAMASTER.Unlock();
			}
			catch (Exception exc)
			{
				dataClass.logTrace.WriteException(exc);
				TranUpdateException("ZALROTIX.DisassembleAssembly2: Ex: " + exc.Message.ToString());
			}

			// Same rounding gate as the component adjustment, applied to the assembly's
			// average-cost result.
			if (Math.Round(dAvgCost2, 2, MidpointRounding.AwayFromZero) != 0)
			{
				int calcRetVal = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dAvgCost2, SAMASTER.WAREHOUSE, sOrderNumber, Convert.ToDecimal(sLineNumber),
                    ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, sysCalendarModule);
			}

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.disassembleAssembly - LogPoint: 59999");
            
			// Returns "OK" even if either try block caught an exception. Those exceptions are
			// reported only through TranUpdateException.
			return "OK";
		}

		/// <summary>
		/// Writes one SAEXTDET row and one SATRANS row for the same movement, sharing date, order,
		/// line, quantity and cost. sLineNumber must parse as a decimal. The method always returns
		/// "OK" unless a call throws.
		/// </summary>
		private string updateSoextdetBuild(string sWarehouse, string sAssCode, string sStockCode, string sLocation, string sOrderNumber,
						string sLineNumber, string sType, string sInOut, decimal dCost, decimal dQuantity, string sJobNumber, string sDuplicated)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSoextdetBuild - LogPoint: 50000");

			// Add a line to SAEXTDET for assembly warehouse stock movement
			SAEXTDET.Clear();

			SAEXTDET.TYPE = sType;
			// TRAN_TYPE is blank when bCyretro or bSilent is set, and "O" otherwise.
			if (bCyretro)
				SAEXTDET.TRAN_TYPE = string.Empty;
			else
				SAEXTDET.TRAN_TYPE = bSilent ? string.Empty : "O";
			SAEXTDET.IN_OUT = sInOut;
            SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
			SAEXTDET.TRAN_NO = sOrderNumber;
			SAEXTDET.LINE_NO = Convert.ToDecimal(sLineNumber);
			SAEXTDET.SUB_LINE = 0.00M;
			// Build links are filled only when an assembly code is given. Component rows get the
			// warehouse and location, while the build row passed an empty code gets blanks.
			SAEXTDET.B_WAREHOUSE = sAssCode == String.Empty ? String.Empty : sWarehouse;
			SAEXTDET.B_STOCK_CODE = sAssCode;
			SAEXTDET.B_LOCATION = sAssCode == String.Empty ? String.Empty : sLocation;
			SAEXTDET.WAREHOUSE = sWarehouse;
			SAEXTDET.STOCK_CODE = sStockCode;
			SAEXTDET.LOCATION = sLocation;
			SAEXTDET.REFERENCE = sJobNumber;
            SAEXTDET.QUANTITY = dQuantity;
            SAEXTDET.COST = dCost;
            SAEXTDET.PERIOD = (decimal)sysCalendarModule.CLENDAR_SA_PERIOD;
			SAEXTDET.YEAR = (decimal)sysCalendarModule.CLENDAR_SA_FIN_YEAR;
			SAEXTDET.OPERATOR = READ_OPERATOR;
			// With the flag values above, component rows hold "B" or "R" and the build row holds
			// "R".
			SAEXTDET.DUPLICATED = sDuplicated;    // Use Duplicated as a flag to distinguish between components and build.
			SAEXTDET.EDIT_STATUS = 11.00M;
			SAEXTDET.Save();

			// Add a line to SATRANS for assembly warehouse stock movement
			SATRANS.Clear();
			SATRANS.TYPE = "ST";
            SATRANS.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
			SATRANS.TRAN_NO = sOrderNumber;
			SATRANS.LINE_NO = Convert.ToDecimal(sLineNumber);
			SATRANS.WAREHOUSE = sWarehouse;
			SATRANS.CODE = sStockCode;
			SATRANS.REFERENCE = "#R" + sOrderNumber;
            SATRANS.QTY = dQuantity;
            SATRANS.COST = dCost;
			// Outward rows go from status 1 to 2. Any other value, such as "I", goes from 0 to 1.
			SATRANS.FROM_STATUS = sInOut.Equals("O")?1:0;
			SATRANS.TO_STATUS = sInOut.Equals("O") ? 2 : 1;
			// PERIOD and YEAR are written only if those columns exist in this SATRANS.
			if (SATRANS.Ordinal("PERIOD") != -1)
                SATRANS[SATRANS.Ordinal("PERIOD")] = sysCalendarModule.CLENDAR_SA_PERIOD;
			if (SATRANS.Ordinal("YEAR") != -1)
                SATRANS[SATRANS.Ordinal("YEAR")] = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
			SATRANS.EDIT_STATUS = 11.00M;
			SATRANS.Save();

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSoextdetBuild - LogPoint: 59999");

			return "OK";
		}

        #region "Cancel Order Functions"
        /// <summary>
        /// Opens the tables used when cancelling. Failures are recorded in dtErrors (SOIMP013 for
        /// an exception, SOIMP014 for any table number below 1) rather than returned. The method
        /// carries on either way, so the caller must inspect dtErrors.
        /// </summary>
        internal void CancelOpenTables()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOpenTables - LogPoint: 50000");

            try
            {
                ARMASTER.Open();
                SABATCH.Open();
                SABATEXT.Open();
                SADEPEND.Open();
                SACSTCHG.Open();
                SAEXTDET.Open();
                SAMASTER.Open();
                SASTKLOC.Open();
                SATRANS.Open();
                SOBAKORD.Open();
                SODETAIL.Open();
                SOHEADER.Open();
                ARTRANS.Open();
                ARGLINT.Open();
                ARDISSEC.Open();
            }
            catch (Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                AddError(ref dtErrors, "SOIMP013", "System error", "Cannot open Nexus Tables - " + exc.Message.ToString(), "I");
            }
            
            if (ARMASTER.TableNumber() < 1 || SABATCH.TableNumber() < 1 || SABATEXT.TableNumber() < 1 || SADEPEND.TableNumber() < 1 || SACSTCHG.TableNumber() < 1 ||
                SAEXTDET.TableNumber() < 1 || SAMASTER.TableNumber() < 1 || SASTKLOC.TableNumber() < 1 || SATRANS.TableNumber() < 1 || SOBAKORD.TableNumber() < 1 ||
                SODETAIL.TableNumber() < 1 || SOHEADER.TableNumber() < 1 || ARTRANS.TableNumber() < 1 || ARGLINT.TableNumber() < 1 || ARDISSEC.TableNumber() < 1)
            {
                AddError(ref dtErrors, "SOIMP014", "System error", "Cannot open Nexus Tables", "I");
            }

            // Caches column positions for later field access by index. A column that does not
            // exist yields the -1 that other code here checks for.
            samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
            armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOpenTables - LogPoint: 59999");
        }

        /// <summary>
        /// Closes the same fifteen tables that CancelOpenTables opens, then the price, discount and
        /// tax connection.
        /// </summary>
        internal void CancelCloseTables()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelCloseTables - LogPoint: 50000");

            ARMASTER.Close();
            SABATCH.Close();
            SABATEXT.Close();
            SADEPEND.Close();
            SACSTCHG.Close();
            SAEXTDET.Close();
            SAMASTER.Close();
            SASTKLOC.Close();
            SATRANS.Close();
            SOBAKORD.Close();
            SODETAIL.Close();
            SOHEADER.Close();
            ARTRANS.Close();
            ARGLINT.Close();
            ARDISSEC.Close();

            PriceDiscTaxCloseConnection();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelCloseTables - LogPoint: 59999");
        }
        #endregion

        internal string FindOrder(string sOrderNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindOrder - LogPoint: 50000");

            // Find the order to release
            dtSoheader.Clear();
            dtSodetail.Clear();

            dataClass.PopulateHeaderTable("SELECT * FROM SOHEADER WHERE ORDER_NO = @Param", sOrderNumber.TrimEnd(), ref dtSoheader);
            // A missing header returns at once without loading details. An order with no detail
            // lines still returns "OK".
            if (dtSoheader.Rows.Count <= 0)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.FindOrder: Order not found");
                return "Order not found";
            }

            dataClass.PopulateDetailTable("SELECT * FROM SODETAIL WHERE ORDER_NO = @Param", sOrderNumber.TrimEnd(), ref dtSodetail);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindOrder - LogPoint: 59999");

            return "OK";
        }

		#region "Overloads"

		/// <summary>
		/// Overloads without a date pass DateTime.Now, those without an invoice number pass an
		/// empty string, and those without the hold flag set RELEASE_ORDER_ON_HOLD to false.
		/// </summary>
		public int ReleaseSalesOrder(string sOrderNumber, ref DataSet dsReturn)
		{
			return this.ReleaseSalesOrder(sOrderNumber, ref dsReturn, DateTime.Now);
		}

        public int ReleaseSalesOrder(string sOrderNumber, ref DataSet dsReturn, DateTime dtLogonDate)
        {
			// The caller's DataSet is kept in a field so that ReleaseSalesOrder_Internal can fill
			// it.
			this.dsReturn = dsReturn;
			RELEASE_ORDER_ON_HOLD = false;
            string sInvoiceNumber = string.Empty;

            return ReleaseSalesOrder_Internal(sOrderNumber, sInvoiceNumber, dtLogonDate);
		}

		public int ReleaseSalesOrder(string sOrderNumber, bool bReleaseOrderOnHold, ref DataSet dsReturn)
		{
			return this.ReleaseSalesOrder(sOrderNumber, bReleaseOrderOnHold, ref dsReturn, DateTime.Now);
		}

        public int ReleaseSalesOrder(string sOrderNumber, bool bReleaseOrderOnHold, ref DataSet dsReturn, DateTime dtLogonDate)
		{
			this.dsReturn = dsReturn;
			RELEASE_ORDER_ON_HOLD = bReleaseOrderOnHold;
			string sInvoiceNumber = string.Empty;

            return ReleaseSalesOrder_Internal(sOrderNumber, sInvoiceNumber, dtLogonDate);
		}

		public int ReleaseSalesOrder(string sOrderNumber, string sInvoiceNumber, ref DataSet dsReturn)
		{
			return this.ReleaseSalesOrder(sOrderNumber, sInvoiceNumber, ref dsReturn, DateTime.Now);
		}

        public int ReleaseSalesOrder(string sOrderNumber, string sInvoiceNumber, ref DataSet dsReturn, DateTime dtLogonDate)
        {
			this.dsReturn = dsReturn;
			RELEASE_ORDER_ON_HOLD = false;

            return ReleaseSalesOrder_Internal(sOrderNumber, sInvoiceNumber, dtLogonDate);
		}

		public int ReleaseSalesOrder(string sOrderNumber, string sInvoiceNumber, bool bReleaseOrderOnHold, ref DataSet dsReturn)
		{
			return this.ReleaseSalesOrder(sOrderNumber, sInvoiceNumber, bReleaseOrderOnHold, ref dsReturn, DateTime.Now);
		}

        public int ReleaseSalesOrder(string sOrderNumber, string sInvoiceNumber, bool bReleaseOrderOnHold, ref DataSet dsReturn, DateTime dtLogonDate)
        {
			this.dsReturn = dsReturn;
			RELEASE_ORDER_ON_HOLD = bReleaseOrderOnHold;

            return ReleaseSalesOrder_Internal(sOrderNumber, sInvoiceNumber, dtLogonDate);
		}

		#endregion

		#region Release Order Functions
		/// <summary>
		/// iReleaseOrderInitialised is reset to 0 first and set to 1 only after every step
		/// succeeds. Any early return leaves it at 0, along with the error text.
		/// </summary>
		internal string ReleaseOrderInitialise()
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderInitialise - LogPoint: 50000");

			iReleaseOrderInitialised = 0;
            
            // Load common .NET Classes etc.
            string sReturn = SOEDIInitialise();
            if (sReturn.CompareTo("OK") != 0)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseOrderInitialise: " + sReturn);
                return sReturn;
            }

			// Load Nexus files
			try
			{
				SYSCONT.Open();
				SYSVARS.Open();
                APCHEQUE.Open();
			}
			catch (Exception exc)
			{
				dataClass.logTrace.WriteException(exc);
				return "Cannot open Nexus Table - " + exc.Message.ToString();
			}

			if (SYSCONT.TableNumber() < 1 || SYSVARS.TableNumber() < 1 || APCHEQUE.TableNumber() < 1)
			{
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseOrderInitialise: Cannot open Nexus Table");
				return "Cannot open Nexus Table";
			}

			syscont_PERIOD_NAME_1_Ord = SYSCONT.Ordinal("PERIOD_NAME_1");

			SYSCONT.Clear();
			// GT from a cleared buffer reads the first SYSCONT record, whose settings (such as
			// SO_COST) the release uses.
			SYSCONT.Find(ref FOUND, GT, 0);		// Read first
			if (!FOUND)
			{
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseOrderInitialise: No records found in SYSCONT");
				return "No records found in SYSCONT";
			}

			// These flags decide which SM tables ReleaseSalesOrderCloseTables closes.
			SYSCONT_SM_INSTALL = SYSCONT.SM_INSTALL.Equals("Y");
			SYSCONT_CM_INSTALL = SYSCONT.CM_INSTALL.Equals("Y");

			iReleaseOrderInitialised = 1;

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderInitialise - LogPoint: 59999");

			return "OK";
		}

		/// <summary>
		/// Closes the release table set. SMCURENT and SMHISTRY close only when both SM and CM are
		/// installed, and SMWKSHIS and SMCUSPRO only when SM is installed. The six tax copies at
		/// indexes 0 to 5 are closed individually.
		/// </summary>
		internal void ReleaseSalesOrderCloseTables()
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrderCloseTables - LogPoint: 50000");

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
			SYSDTTAXCOPIES[0].Close();
			SYSDTTAXCOPIES[1].Close();
			SYSDTTAXCOPIES[2].Close();
			SYSDTTAXCOPIES[3].Close();
			SYSDTTAXCOPIES[4].Close();
			SYSDTTAXCOPIES[5].Close();

			PriceDiscTaxCloseConnection();

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrderCloseTables - LogPoint: 59999");
		}
		#endregion
	}
}
