/*
 * Releases the selected lines of a sales order onto an invoice and checks beforehand whether the
 * order and the accounting periods allow a release. The validation methods run first:
 * ValidOrderNumber marks the order header active and undoes that with UnlockSoheader on any
 * failure after the lock, and ValidSAAndDRPeriod compares the stock and receivable periods.
 * LoadControlFileSettings, SetDefaultReleaseSelectionCriteria and InitialiseReleaseVariables fill
 * the shared fields that ReleaseOrderLines reads and adds to, so they must run before it.
 * ReleaseOrderLines walks the order's detail rows and passes each selected line through costing,
 * invoice-line, back-order and tax updates held in shared record buffers.
 */
namespace FennoRel
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Runtime.InteropServices;

	using Brarara;

	public partial class ZALROTIX
	{
		#region ZALROTIX Release Methods

		/// <summary>
		/// Lines are taken in key order and numbered on the invoice as they go: a normal line moves
		/// to the next whole number and a component line adds 0.01 to the previous number. For
		/// example, lines normal, component, component, normal become 1, 1.01, 1.02, 2. After the
		/// loop, FindArtrans is called for the invoice.
		/// </summary>
		internal void ReleaseOrderLines(string sOrderNumber, string sInvoiceNumber)
		{
			//The following procedure actually releases the various lines of this order for this invoice no

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderLines - LogPoint: 50000");

			int iLoop;
			string sItemCode;
			string sWarehouse;
			string sLType;
			decimal dOrderLineNo;
			decimal dStatus;
			decimal dTHIS_LINE_COST;
			decimal dORIG_COST;
			decimal dTHIS_LINE_NO;
			decimal dTAX_LINE_NO;

			dTHIS_LINE_NO = 0;
			dTAX_LINE_NO = 0;

			SODETAIL.Clear();

			SODETAIL.ORDER_NO = sOrderNumber;
			// Clearing SODETAIL and setting only ORDER_NO makes the first greater-than Find return
			// the first line of this order. Each later Find moves past the current row, and the
			// loop stops at the first row of a different order or when no row is found.
			while (true)
			{
				SODETAIL.Find(ref FOUND, GT, 1);
				if (FOUND) FOUND = SODETAIL.ORDER_NO.Equals(sOrderNumber);
				if (!FOUND) { break; }

				dOrderLineNo = SODETAIL.LINE_NO;
				dStatus = SODETAIL.STATUS;
				sWarehouse = SODETAIL.WAREHOUSE;
				sItemCode = SODETAIL.ITEM;
				sLType = SODETAIL.L_TYPE;
				dTHIS_LINE_COST = SODETAIL.COST;
				dORIG_COST = SODETAIL.ORIG_COST;

				// Only lines whose status equals SEL_STATUS (1 or 4, chosen in
				// LoadControlFileSettings) are released. Other lines only affect
				// MORE_LINES_TO_RELEASE.
				if ((int)dStatus == SEL_STATUS)
				{

					if ((!IsComment(sItemCode)) && !IsComponentLine(sLType))
					{
						dTAX_LINE_NO = Decimal.Truncate(dTHIS_LINE_NO) + Decimal.One;
						try
						{
							for (iLoop = 1; iLoop <= 6; iLoop++)
							{
								SYSDTTAX.Clear();
								SYSDTTAX.TRAN_TYPE = "DI";
								SYSDTTAX.CODE = sInvoiceNumber;
								SYSDTTAX.LINE = dTAX_LINE_NO;
								SYSDTTAX.TAX_INDEX_NO = iLoop;  //Input is integer
								SYSDTTAX.Find(ref FOUND, EQ, 1);
								if (FOUND)
								{
									SYSDTTAX.Reread();
									SYSDTTAX.Delete();
									SYSDTTAX.Unlock();
								}
							}
						}
						catch (Exception Ex)
						{
							dataClass.logTrace.WriteException(Ex);
							// A failure here is logged and passed to TranUpdateException. The
							// line's release still goes ahead in the next block.
							TranUpdateException("", false);
						}
					}

					try
					{
						decimal dWHS_LNEW_C_ADJ = 0;
						// Reset for every line. The catch block below also clears it, so a failed
						// line does not trigger the negative stock adjustment after the block.
						roCNSAC_C_Adj = 0;

						// Snapshot of the line status, read after UpdateSodetail. A value of 9
						// sends the line to the branch that only saves it and creates no invoice
						// line.
						SODETAIL_STATUS = SODETAIL.STATUS;
						
						// These per-line flags are shared fields that later steps read. They are
						// reset here so that values from the previous line do not carry over.
						RELEASE_COUNT = 0;
						UPDATE_LINE_COST = "N";
						DELETE_SOBAKORD = false;
						ZERO_SYSDTTAX = false;
						if (!IsFreight(sItemCode) && !IsOther(sItemCode) && !IsComment(sItemCode))
						{
							if (SODETAIL.BO_QTY != 0) MORE_LINES_TO_RELEASE = true;
						}

						// Slash items and component lines skip the stock master. Comment, freight
						// and other lines (exact codes "/C", "/F", "/O") also skip
						// UpdateDependencies.
						if (IsSlashItem(sItemCode) || IsComponentLine(sLType))
						{
							SAMASTER.Clear();
							SYSDESC.Clear();

							if (sItemCode != "/C" && sItemCode != "/F" && sItemCode != "/O")
							{
								UpdateDependencies();
							}
						}
						else
						{
							// When no stock master exists, the buffer is cleared and keyed by
							// warehouse and code. Later reads of SAMASTER.TYPE and RECNUM then see
							// cleared values instead of those of the previous line.
							if (!FindSamaster(sWarehouse, sItemCode))
							{
								SAMASTER.Clear();
								SAMASTER.WAREHOUSE = sWarehouse;
								SAMASTER.CODE = sItemCode;
							}

							// Type "N" items skip cost retrieval. For other items the line cost is
							// refreshed ("Y") only when the line is not a retention line "R" and
							// the SO-REL-CUR-COST variable is "Y".
							if (SAMASTER.TYPE != "N")
							{
								//If the order is for the non-progressive supply of Materials, Tools, Components and service materials
								//then if debited at standard we must keep our line cost the same as standard

								// We'll also do the same for Retention Item Types when releasing them
								
								if (!sLType.Equals("R"))
									UPDATE_LINE_COST = "Y";
								else
									UPDATE_LINE_COST = "N";

								if (!SYSVARS_RELEASE_AT_CURRENT_COST.Equals("Y")) UPDATE_LINE_COST = "N";

								// Items not auto-allocated, or of type "U", take costs from batch,
								// unit or FIFO detail. Auto-allocated items take a FIFO summary
								// only when SO_COST is "F", and then always take the location-only
								// summary.
								if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U")
								{
									if (UPDATE_LINE_COST == "N")
									{
										GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
										dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10000");
									}
									else
									{
										GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, SAMASTER.ALLOC_METHOD, false);
										dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10001");
									}
								}
								else if (SAMASTER.ALLOC_METHOD == "A")
								{
									if (SYSCONT.SO_COST == "F")
									{
										if (UPDATE_LINE_COST == "N")
										{
											GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
											dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10002");
										}
										else
										{
											GET_B_SUMM_FOR_AUTO_FIFO_ITEM("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, SAMASTER.ALLOC_METHOD, false);
											dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10003");
										}
									}

									GET_L_ONLY_SUMM_FOR_AUTO_ITEM("D", "O", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, false);
									dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10004");
								}
							}

							// When the stock status description is not found, SYSDESC is cleared
							// and keyed with the status, so no earlier description is left in the
							// buffer.
							if (!FindStockStatus(SAMASTER.STATUS))
							{
								SYSDESC.Clear();
								SYSDESC.RECORD_TYPE = "SSTAT";
								SYSDESC.CODE = SAMASTER.STATUS;
							}

							UpdateDependencies();

							// The stock master is reread only when a real record was found (RECNUM
							// non-zero) and the line ships a quantity.
							if (SAMASTER.RECNUM != 0 && SODETAIL.QUANTITY != 0)
							{
								SAMASTER.Reread();
							}
						}


						if ((!IsComment(sItemCode)) && !IsComponentLine(sLType))
						{
							BackupSysdttaxRecords();
						}

						UpdateSodetail(ref dWHS_LNEW_C_ADJ);

						if (SODETAIL_STATUS != 9)
						{
							if (IsComponentLine(sLType))
							{
								dTHIS_LINE_NO += 0.01m;
							}
							else
							{
								dTHIS_LINE_NO = Decimal.Truncate(dTHIS_LINE_NO) + Decimal.One;
							}

							if (!IsSlashItem(sItemCode) && !IsComponentLine(sLType))
							{
								if (!SAMASTER.TYPE.Equals("N"))
								{
									// Zeroed before MoveExtdetLines so that the value later copied
									// into THIS_LINE_COST starts from nothing for this line.
									if (UPDATE_LINE_COST == "Y")
										THIS_LINE_COST_CALC = 0;
								}
							}

							// move the extdet lines
							MoveExtdetLines(sInvoiceNumber, dTHIS_LINE_NO);

							THIS_LINE_COST = dTHIS_LINE_COST;
							// Keeps a differing non-zero original cost and otherwise uses the
							// current cost. For example, cost 10 with original 0 gives 10, and
							// cost 10 with original 12 gives 12.
							if (dORIG_COST != 0 && dTHIS_LINE_COST != dORIG_COST)
							{
								ORIG_COST = dORIG_COST;
							}
							else
							{
								ORIG_COST = dTHIS_LINE_COST;
							}

							if (!IsSlashItem(sItemCode) && !IsComponentLine(sLType))
							{
								if (!SAMASTER.TYPE.Equals("N"))
								{
									// Stock lines only: the recalculated cost replaces the line
									// cost, then the extended detail and the stock master are
									// updated. A back-order record is created when back-order
									// quantity remains and the status is not 6.
									if (UPDATE_LINE_COST.Equals("Y")) THIS_LINE_COST = THIS_LINE_COST_CALC;

									UpdateSaextdet(sInvoiceNumber, dTHIS_LINE_NO);
									UpdateSamaster(sInvoiceNumber, dTHIS_LINE_NO, ref dWHS_LNEW_C_ADJ);

									if (SODETAIL_STATUS != 6 && SODETAIL.BO_QTY > 0)
									{
										CreateSobakord();
									}
								}
							}

							// DELETE_SOBAKORD is a shared flag that the update calls above may
							// set. It removes this line's back-order row.
							if (DELETE_SOBAKORD)
							{
								dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
							}

							CreateArdetail(sInvoiceNumber, dTHIS_LINE_NO);

							// A misc or stock line that still has back-order quantity is rewritten
							// as the outstanding remainder. Its money fields are zeroed, ORD_QTY
							// becomes BO_QTY, and the customer order quantity drops by what
							// shipped (10 ordered, 4 shipped leaves 6). ZERO_SYSDTTAX then clears
							// its tax detail.
							if (SODETAIL.BO_QTY != 0)
							{

								if (IsMisc(sItemCode) || (!IsSlashItem(sItemCode) && !IsComponentLine(sLType) && !SAMASTER.TYPE.Equals("N")))
								{
									// Order value counts only when the debtor takes back orders
									// and the status is not 6. Volume and weight always count.
									if (ARMASTER.TAKES_BO.Equals("Y") && SODETAIL_STATUS != 6) ORDER_VALUE_RELEASED = ORDER_VALUE_RELEASED + SODETAIL.EXTENSION;

									ORDER_VOLUME_RELEASED = ORDER_VOLUME_RELEASED + SODETAIL.VOLUME;
									ORDER_WEIGHT_RELEASED = ORDER_WEIGHT_RELEASED + SODETAIL.WEIGHT;

									SODETAIL.Reread();
									SODETAIL.STATUS = SODETAIL_STATUS;
									SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

									if (SODETAIL.L_SRL == "Y") SODETAIL.L_SRL = "";
									SODETAIL.GROSS = 0;
									SODETAIL.DISCOUNT = 0;
									SODETAIL.TAX = 0;
									SODETAIL.EXTENSION = 0;
									SODETAIL.ORD_QTY = SODETAIL.BO_QTY;
									SODETAIL.QUANTITY = 0;
									SODETAIL.CUST_ORD_QTY = SODETAIL.CUST_ORD_QTY - SODETAIL.CUST_SHIP_QTY;
									SODETAIL.CUST_SHIP_QTY = 0;
									SODETAIL.Save();

									ZERO_SYSDTTAX = true;
								}
								else
								{
									// Other back-ordered lines keep their quantities and values.
									// Only the status, release count and serial flag change, and
									// the tax is zeroed when ZERO_SYSDTTAX is set.
									SODETAIL.Reread();
									SODETAIL.STATUS = SODETAIL_STATUS;
									SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

									if (SODETAIL.L_SRL.Equals("Y")) SODETAIL.L_SRL = "";
									if (ZERO_SYSDTTAX) SODETAIL.TAX = 0;
									SODETAIL.Save();
								}
							}
							else
							{
								SODETAIL.Reread();
								SODETAIL.STATUS = SODETAIL_STATUS;
								SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

								if (SODETAIL.L_SRL.Equals("Y"))
									SODETAIL.L_SRL = "";
								if (ZERO_SYSDTTAX)
									SODETAIL.TAX = 0;

								SODETAIL.Save();
							}

							// Component lines are not posted through UpdateArtrans.
							if (!IsComponentLine(sLType))
							{
								UpdateArtrans();
							}

							if ((!IsComment(sItemCode)) && (!IsFreight(sItemCode)) && (!IsOther(sItemCode)))
							{
								// STOCK_LINES_RELEASED is set only when the invoice detail just
								// created carries a non-zero quantity.
								if (ARDETAIL.QUANTITY != 0) STOCK_LINES_RELEASED = true;
							}
						}
						else
						{
							// Status-9 lines create no invoice line. They only drop any back-order
							// row and save the status and release count.
							if (DELETE_SOBAKORD)
							{
								dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
							}

							SODETAIL.Reread();
							SODETAIL.STATUS = SODETAIL_STATUS;
							SODETAIL.RELEASE_COUNT = SODETAIL.RELEASE_COUNT + RELEASE_COUNT;

							if (SODETAIL.L_SRL.Equals("Y"))
								SODETAIL.L_SRL = "";
							if (ZERO_SYSDTTAX)
								SODETAIL.TAX = 0;

							SODETAIL.Save();
						}
						
						if (ZERO_SYSDTTAX)
						{
							// The order header is reread before the tax detail for this order line
							// is zeroed.
							SOHEADER.Reread();
							ZeroSysdttax_CL("SO", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
						}
						
						SODETAIL.Unlock();
					}
					catch (Exception Ex)
					{
						roCNSAC_C_Adj = 0;

						dataClass.logTrace.WriteException(Ex);
						try
						{
							// The exception is thrown and caught at once, only so that a logged
							// exception carries the order, order line, invoice and invoice line
							// numbers.
							throw new Exception("ZALROTIX.ReleaseOrderLine: Ex1:  OrdNo: " + sOrderNumber.TrimEnd()
								+ " OrdLn: " + dOrderLineNo.ToString() + " InvNo: " + sInvoiceNumber.TrimEnd()
								+ " InvLn: " + dTHIS_LINE_NO.ToString());
						}
						catch (Exception Ex1)
						{
							dataClass.logTrace.WriteException(Ex1);
						}

						ReleaseOrderLineUpdateException("ZALROTIX.ReleaseOrderLine: Ex: " + Ex.Message.ToString() + " Method = ReleaseOrderLines", true);
					}
					// Rounding to two places away from zero decides whether an adjustment is
					// posted. For example, 0.004 rounds to 0 and is skipped, while 0.005 rounds to
					// 0.01 and runs. The amount and records are passed by reference, so the call
					// can change them.
					if (System.Math.Round(roCNSAC_C_Adj, 2, System.MidpointRounding.AwayFromZero) != 0)
					{
						Int32 iRetCode = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref roCNSAC_C_Adj, SAMASTER.WAREHOUSE, sInvoiceNumber
							, dTHIS_LINE_NO, ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET
							, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, sysCalendarModule);
					}
				}
				else
				{
					// An unselected line whose status is neither 6 nor 9 means the order still has
					// lines to release, unless it is a freight, other or comment line.
					if ((int)dStatus != 6 && (int)dStatus != 9)
					{
						if (!IsFreight(sItemCode) && !IsOther(sItemCode) && !IsComment(sItemCode))
							MORE_LINES_TO_RELEASE = true;
					}
				}
			}

			FindArtrans(sInvoiceNumber);
			
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderLines - LogPoint: 59999");
		}

		/// <summary>
		/// Returns true only when the amount rounds to non-zero, SO_COST is "A", the item type is
		/// not "U", and the allocation method is "P" or "A". For example, 0.003 returns false
		/// whatever the settings are.
		/// </summary>
		internal bool CREATE_NEG_STOCK_ADJUSTMENT(decimal CNSAC_C_Adj, Syscont SYSCONT, Samaster SAMASTER)
		{
			// The && groups before the ||, so the second test fails either on the cost and type
			// condition or when the allocation method is neither "P" nor "A".
			if (System.Math.Round(CNSAC_C_Adj, 2, System.MidpointRounding.AwayFromZero) == 0) return false;
			else if (!(SYSCONT.SO_COST == "A" && SAMASTER.TYPE != "U") 
				|| !(SAMASTER.ALLOC_METHOD == "P") && !(SAMASTER.ALLOC_METHOD == "A")) return false;
			else return true;
		}

		/// <summary>
		/// Copies control settings into fields that the release reads. Each system variable ends up
		/// either read or "N", and the fuel levy ends up parsed or 0.
		/// </summary>
		internal void LoadControlFileSettings()
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.LoadControlFileSettings - LogPoint: 50000");

			SYSCONT_SYSTEM_WIDE_NOS = SYSCONT.SYSTEM_WIDE_NOS;
			SYSCONT_SO_NO_VALUE = SYSCONT.SO_NO_VALUE;
			SYSCONT_SO_BACK_ORDER = SYSCONT.SO_BACK_ORDER;
			SYSCONT_SO_COST = SYSCONT.SO_COST;
			MULTI_WAREHOUSE = SYSCONT.SO_MULTI_WHSE == "Y";
			SYSCONT_SO_BACKORDER_YN = SYSCONT.SO_BACKORDER_YN;
			SYSCONT_BRANCH_FOR_PREFIX = SYSCONT.BRANCH_FOR_PREFIX;
			SYSCONT_SO_INVOICE = SYSCONT.SO_INVOICE;
			SYSCONT_SA_COST_AUDIT = SYSCONT.SA_COST_AUDIT.CompareTo("Y") == 0;

			if (FindSysvars("SO-REL-CUR-COST"))
			{
				SYSVARS_RELEASE_AT_CURRENT_COST = SYSVARS.VALUE.Trim();
				// A value that StringEx.In rejects for "YN" is replaced with "N", just as a
				// missing variable is.
				if (!StringEx.In(SYSVARS_RELEASE_AT_CURRENT_COST, 1, "YN"))
				{
					SYSVARS_RELEASE_AT_CURRENT_COST = "N";
				}
			}
			else
			{
				SYSVARS_RELEASE_AT_CURRENT_COST = "N";
			}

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

			if (FindSysvars("DR_FUEL_LEVY"))
			{
				// When the value does not parse, TryParse leaves SYSVARS_DR_FUEL_LEVY at 0.
				decimal.TryParse(SYSVARS.VALUE, out SYSVARS_DR_FUEL_LEVY);
			}
			else
			{
				SYSVARS_DR_FUEL_LEVY = 0;
			}

			// The line status that ReleaseOrderLines and ValidOrderNumber treat as releasable: 1
			// when SO_PICK is "N", otherwise 4.
			SEL_STATUS = SYSCONT.SO_PICK.Equals("N") ? 1 : 4;

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.LoadControlFileSettings - LogPoint: 59999");
		}

		internal void SetDefaultReleaseSelectionCriteria()
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetDefaultReleaseSelectionCriteria - LogPoint: 50000");

			ONE_INVOICE = false;
			MOVE_RATE = "N";

			FUTURE_PERIOD = false;
			PASSED_DEFER = 0;

			// FUTURE_PERIOD and PASSED_DEFER were just reset, so this reduces to DR_ALLOW_FUTURE
			// being "A" or "Y". It applies only when calendar periods are not in use, and then
			// FUTURE_PERIOD is set from whether today falls after the receivable period.
			if (!sysCalendarModule.IsCalendarPeriodBeingUsed())
			{
				if ((PASSED_DEFER == 0 && !FUTURE_PERIOD && SYSCONT.DR_ALLOW_FUTURE.Equals("A"))
					|| SYSCONT.DR_ALLOW_FUTURE.Equals("Y"))
				{
					if (this.CheckIfFutureTrans((int)SYSCONT.DR_PERIOD, (int)SYSCONT.DR_FIN_YEAR, DateTime.Now.Date))
					{
						FUTURE_PERIOD = true;
					}
					else
					{
						FUTURE_PERIOD = false;
					}
				}
			}

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetDefaultReleaseSelectionCriteria - LogPoint: 59999");
		}

		/// <summary>
		/// Resets the order totals and flags that ReleaseOrderLines adds to or sets, so it must run
		/// before each order is released.
		/// </summary>
		internal void InitialiseReleaseVariables()
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.InitialiseReleaseVariables - LogPoint: 50000");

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

		#endregion

		#region ZALROTIX Validation Methods
		/// <summary>
		/// Runs the query text as given, with no parameters, and returns true when it yields at
		/// least one row. The reader is closed on every path. The command joins the current
		/// transaction only when bInTran is set.
		/// </summary>
		internal bool FindARecord(string sQuery, bool bInTran)
		{
			DbCommand.Parameters.Clear();
			DbCommand.CommandType = System.Data.CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Connection = dataClass.sqlInterface.dbConnection;
			if (bInTran)
				DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

			SqlDataReader rdrLocal = null;
			try
			{
				rdrLocal = DbCommand.ExecuteReader(CommandBehavior.Default);
				if (rdrLocal.HasRows)
				{
					rdrLocal.Close();
					rdrLocal.Dispose();
					return true;
				}
			}
			catch (Exception Ex)
			{
				if (rdrLocal != null)
				{
					rdrLocal.Close();
					rdrLocal.Dispose();
				}

				dataClass.logTrace.WriteException(Ex);
				
				// The error is logged and then thrown again with the query text in the message.
				throw new Exception("ZALROTIX.FindARecord: Query: " + sQuery + " Ex: " + Ex.Message.ToString());
			}

			if (rdrLocal != null)
			{
				rdrLocal.Close();
				rdrLocal.Dispose();
			}


			return false;
		}

		internal bool ValidOrderNumber(ref string sOrderNumber)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidOrderNumber - LogPoint: 50000");

			// The number is normalised by trimming trailing spaces and converting to upper case.
			// The caller receives this form through ref.
			sOrderNumber = sOrderNumber.TrimEnd().ToUpper();

			if (sOrderNumber.Equals(string.Empty))
			{
				AddError(ref dtErrors, "SOREL400", "Client data error", "Order Number cannot be blank", "E");
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order Number is blank");
				// Failures before the lock return without unlocking, because the header has not
				// been marked active yet.
				return false;
			}
			else if (sOrderNumber.Length > 10)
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

			// lock the sales order
			try
			{
				SqlParameter[] ar = new SqlParameter[] {
					new SqlParameter("@Param", SqlDbType.VarChar, 10) };
				ar[0].Value = sOrderNumber;

				// Marks the order active only if it is not already active. No affected row means
				// another session holds the order, and the method fails.
				if (dataClass.ExecuteNonQuery("UPDATE SOHEADER SET [ACTIVE] = 'Y' WHERE [ORDER_NO] = @Param AND [ACTIVE] <> 'Y'", ar) <= 0)
				{
					AddError(ref dtErrors, "SOREL403", "Client data error", "Order maybe currently been accessed by another user", "E");
					TranUpdateException("", false);
					dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order maybe currently been accessed by another user - " + sOrderNumber);
					return false;
				}
			}
			catch (Exception Ex)
			{
				dataClass.logTrace.WriteException(Ex);
				TranUpdateException("ZALROTIX.ValidOrderNumber: Ex: " + Ex.Message.ToString());
			}

			// A header status of 2, 3, 6, 7 or 9 records an error. Every failing case, and every
			// failing check in the default case, breaks out to UnlockSoheader, which clears the
			// active mark.
			switch ((int)SOHEADER.STATUS)
			{
				case 2:
					AddError(ref dtErrors, "SOREL404", "Client data error", "Forward Order cannot be released", "E");
					dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Forward Order cannot be released - " + sOrderNumber);
					break;
				case 3:
					AddError(ref dtErrors, "SOREL405", "Client data error", "Manufacture Order cannot be released", "E");
					dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Manufacture Order cannot be released - " + sOrderNumber);
					break;
				case 6:
					AddError(ref dtErrors, "SOREL406", "Client data error", "Order already released", "E");
					dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order already released - " + sOrderNumber);
					break;
				case 7:
					AddError(ref dtErrors, "SOREL407", "Client data error", "Back Order cannot be released", "E");
					dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Back Order cannot be released - " + sOrderNumber);
					break;
				case 9:
					AddError(ref dtErrors, "SOREL408", "Client data error", "Cancelled Order cannot be released", "E");
					dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Cancelled Order cannot be released - " + sOrderNumber);
					break;
				default:

					object oRes;

					// Held orders and debtors on hold are refused unless RELEASE_ORDER_ON_HOLD is
					// set.
					if (!RELEASE_ORDER_ON_HOLD)
					{
						if (!SOHEADER.HELD.Equals("N"))
						{
							AddError(ref dtErrors, "SOREL409", "Client data error", "Held Order cannot be released", "E");
							dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Held Order cannot be released - " + sOrderNumber);
							break;
						}
					}


					// Orders that do not allow partial release are refused when any back-order row
					// already exists.
					if (SOHEADER.ALLOW_PARTIAL.Equals("N"))
					{
						oRes = dataClass.ExecuteScalar(
							"SELECT TOP 1 [ORDER_NO] FROM SOBAKORD WHERE [ORDER_NO] = @Param", sOrderNumber);
						if (oRes != null)
						{
							AddError(ref dtErrors, "SOREL410", "Client data error", "Partial order not allow to be released", "E");
							dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Partial Order not allow to be released - " + sOrderNumber);
							break;
						}
					}

					if (!FindArmaster(SOHEADER.DEBTOR))
					{
						AddError(ref dtErrors, "SOREL411", "Client data error", "Debtor Code '" + SOHEADER.DEBTOR + "' does not exist in ARMASTER", "E");
						dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Debtor Code '" + SOHEADER.DEBTOR + "' does not exist in ARMASTER");
						break;
					}

					if (!RELEASE_ORDER_ON_HOLD)
					{
						if (!ARMASTER.HOLD.Equals("N"))
						{
							AddError(ref dtErrors, "SOREL412", "Client data error", "Debtor '" + ARMASTER.CODE + "' is on hold - Order cannot be released - "+sOrderNumber, "E");
							dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Debtor '" + ARMASTER.CODE + "' is on hold - Order cannot be released - " + sOrderNumber);
							break;
						}
					}

					if (!FindSysexchn(ARMASTER.EXCHANGE_CODE))
					{
						AddError(ref dtErrors, "SOREL413", "Client data error", "Exchange Code '" + ARMASTER.EXCHANGE_CODE + "' not setup in SYSEXCHN", "E");
						dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Exchange Code '" + ARMASTER.EXCHANGE_CODE + "' not setup in SYSEXCHN");
						break;
					}

					if (MOVE_RATE.Equals("Y"))
					{
						// The exchange type must be 1 to 5, but only when MOVE_RATE is "Y".
						// SetDefaultReleaseSelectionCriteria sets MOVE_RATE to "N".
						int iExchangeType = (int)ARMASTER.EXCHANGE_TYPE;
						if (iExchangeType < 1 || iExchangeType > 5)
						{
							AddError(ref dtErrors, "SOREL414", "Client data error", "Invalid Exchange Type in ARMASTER", "E");
							dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Invalid Exchange Type in ARMASTER");
							break;
						}
					}


					// At least one line must have the selection status, not be flagged RELEASE
					// 'N', and not be a component line 'C' or 'E'. It must also be a comment line
					// or carry a positive quantity.
					sSQLSelect.Length = 0;
					sSQLSelect.Append("SELECT TOP 1 [ORDER_NO] FROM SODETAIL WHERE ");
					sSQLSelect.Append("[ORDER_NO] = @Param1 AND [STATUS] = @Param2 AND [RELEASE] <> 'N' ");
					sSQLSelect.Append("AND [L_TYPE] <> 'C' AND [L_TYPE] <> 'E' AND ([ITEM] = '/C' OR [QUANTITY] > 0)");

					oRes = dataClass.ExecuteScalar(sSQLSelect.ToString(), sOrderNumber, SEL_STATUS);
					if (oRes == null)
					{
						AddError(ref dtErrors, "SOREL416", "Client data error", "Order does not have any releasable lines", "E");
						dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidOrderNumber: Order does not have any releasable lines");
						break;
					}

					dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidOrderNumber - LogPoint: 59999");
					return true;
			}

			UnlockSoheader();
			return false;
		}

		internal void UnlockSoheader()
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UnlockSoheader - LogPoint: 50000");

			try
			{
				SqlParameter[] ar = new SqlParameter[] {
					new SqlParameter("@Param", SqlDbType.VarChar, 10) };
				// Clears the active mark on the order held in the SOHEADER buffer, whatever its
				// current value.
				ar[0].Value = SOHEADER.ORDER_NO.TrimEnd();

				dataClass.ExecuteNonQuery("UPDATE SOHEADER SET [ACTIVE] = 'N' WHERE [ORDER_NO] = @Param", ar);
			}
			catch (Exception Ex)
			{
				dataClass.logTrace.WriteException(Ex);
				TranUpdateException("ZALROTIX.UnlockSoheader: Ex: " + Ex.Message.ToString());
			}

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UnlockSoheader - LogPoint: 59999");
		}

		internal bool ValidSAAndDRPeriod()
		{

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidSAAndDRPeriod - LogPoint: 50000");

			int sa, dr;

			// Each period is flattened to year times periods plus period. For example, with 12
			// periods, year 5 period 3 gives 63 and year 5 period 2 gives 62.
			sa = (int)((SYSCONT.SA_FIN_YEAR * SYSCONT.PERIODS) + SYSCONT.SA_PERIOD);
			dr = (int)((SYSCONT.DR_FIN_YEAR * SYSCONT.PERIODS) + SYSCONT.DR_PERIOD);

			if (sa == dr)
			{
				return true;
			}
			else if (sa < dr)
			{
				AddError(ref dtErrors, "SOREL300", "Nexus modules error", "Stock period is before AR Period. Invoice cannot be created", "E");
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidSAAndDRPeriod: Stock period is before AR Period. Invoice cannot be created");
				return false;
			}
			else if (!(sa == dr + 1))
			{
				AddError(ref dtErrors, "SOREL301", "Nexus modules error", "Stock period is more than 1 period ahead of AR. Invoice cannot be created", "E");
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidSAAndDRPeriod: Stock period is more than 1 period ahead of AR. Invoice cannot be created");
				return false;
			}

			// One period ahead is accepted only when DR_ALLOW_FUTURE is "Y" or "A". It then marks
			// the release as a future period if no deferral was passed.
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
		#endregion

		#region ZALROTIX Methods

		internal bool IsSlashItem(string sItemCode)
		{
			// Leading spaces are ignored here, but not in the other checks.
			return sItemCode.TrimStart().StartsWith("/");
		}

		internal bool IsComment(string sItemCode)
		{
			return sItemCode.Equals("/C");
		}

		internal bool IsFreight(string sItemCode)
		{
			// A prefix match, so any code starting with "/F" counts.
			return sItemCode.StartsWith("/F");
		}

		internal bool IsMisc(string sItemCode)
		{
			return sItemCode.Equals("/M");
		}

		internal bool IsOther(string sItemCode)
		{
			return sItemCode.Equals("/O");
		}

		internal bool IsStockCode(string sItemCode)
		{
			return !IsSlashItem(sItemCode);
		}

		internal bool IsComponentLine(string sLType)
		{
			// "C" and "E" are the line types treated as component lines.
			return sLType.Equals("C") || sLType.Equals("E");
		}
		#endregion
	}
}
