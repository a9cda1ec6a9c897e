/*
 * Reverses, cancels or books the invoice records raised from a sales order, and updates the order
 * header, the invoice totals and the debtor balances. CheckCancelInvoice scans the order's freight
 * and other lines at SEL_STATUS and does one of two things with each. It either counts it, or
 * marks it status 6 and adds its amounts to the shared ORDER_*_RELEASED totals. When stock lines
 * were not released and more remain, it walks the invoice's lines from the top down, zeroing or
 * deleting this order's lines and backing them out of ARTRANS. It then recounts DETAIL_LINES and
 * may call CancelInvoice, setting SKIP_TRANS. UpdateSoheader, which uses GetOrderStatus, and
 * UpdateArmasterSQL read the released totals, and UpdateSoheader also reads SKIP_TRANS. Record
 * buffers such as SODETAIL, ARDETAIL and ARTRANS, and the sSQLUpdate builder, are shared class
 * state reused across these methods.
 */
using System;
using System.Data.SqlClient;
using BridaRex;
using Brarara;

namespace MidaLix
{
	public partial class ZALROTIX
	{
		/// <summary>
		/// Runs in two phases over shared buffers. First it scans the order's detail lines by key.
		/// Second, only in the not-released-with-more-to-release case, it scans the invoice's
		/// detail lines by key from the highest line down.
		/// </summary>
		internal void CheckCancelInvoice(string sOrderNumber, string sInvoiceNumber)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckCancelInvoice - LogPoint: 50000");

			// iFinancialLine counts the freight and other lines that are deferred in the first
			// phase. In the "Y" branch of the second phase it caps how many invoice lines are
			// zeroed.
			int iFinancialLine = 0;
			decimal dServiceLine;
			decimal dFreightLine;

			// dServiceLine holds the last line number consumed, so the scan can resume after the
			// lines the inner loop stepped over.
			dServiceLine = 0;
			dFreightLine = 0;

			SODETAIL.Clear();
			// Only ORDER_NO is set before a greater-than search, so the scan begins at this
			// order's first detail line.
			SODETAIL.ORDER_NO = sOrderNumber;

			while (true)
			{
				SODETAIL.Find(ref FOUND, GT, 1);

				// A hit that belongs to the next order ends the scan just as a miss does.
				if (FOUND) FOUND = SODETAIL.ORDER_NO.Equals(sOrderNumber);
				if (FOUND == false) break;

				if ((IsFreight(SODETAIL.ITEM) || IsOther(SODETAIL.ITEM)) && (SODETAIL.STATUS == SEL_STATUS))
				{
					// In this case the line is left untouched and only counted; the matching
					// invoice lines are dealt with in the second phase.
					if (STOCK_LINES_RELEASED == false && MORE_LINES_TO_RELEASE == true)
					{
						iFinancialLine++;
					}
					else
					{
						try
						{
							APCHEQUE.Clear();
							APCHEQUE.Reread();
                            
                            // Tax is zeroed and status set to 6 on this line, and its number is
                            // kept in dFreightLine for the SYSDTTAX call below.
                            dataClass.ExecuteNonQuery("UPDATE SODETAIL SET [TAX] = 0, [STATUS] = 6 WHERE [ORDER_NO] = @Param1 AND LINE_NO = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);

							dFreightLine = SODETAIL.LINE_NO;

							// These running totals are shared fields; UpdateSoheader and
							// UpdateArmasterSQL later subtract or move them.
							ORDER_VALUE_RELEASED += SODETAIL.EXTENSION;
							ORDER_VOLUME_RELEASED += SODETAIL.VOLUME;
							ORDER_WEIGHT_RELEASED += SODETAIL.WEIGHT;
							dServiceLine = SODETAIL.LINE_NO;
							// Comment lines directly after the freight line follow it: any still
							// at SEL_STATUS also get status 6. The loop stops at the first
							// non-comment line or when the order ends.
							SODETAIL.Find(ref FOUND, GT, 1);
							while (FOUND && SODETAIL.ORDER_NO.Equals(sOrderNumber) && IsComment(SODETAIL.ITEM))
							{
								if (SODETAIL.STATUS == SEL_STATUS)
								{
                                    dataClass.ExecuteNonQuery("UPDATE SODETAIL SET [STATUS] = 6 WHERE [ORDER_NO] = @Param1 AND LINE_NO = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
								}
								dServiceLine = SODETAIL.LINE_NO;
								SODETAIL.Find(ref FOUND, GT, 1);
							}

							SOHEADER.Reread();
							// Tax detail for the freight line itself is handled under transaction
							// type "SO", keyed by order number.
							ZeroSysdttax_CL("SO", sOrderNumber, dFreightLine);

							APCHEQUE.Unlock();
						}
						catch (Exception e)
						{
							// Failures are logged and reported through TranUpdateException, but
							// the scan still goes on with the next line.
							dataClass.logTrace.WriteException(e);

							TranUpdateException("ZALROTIX.CheckCancelInvoice1: Ex: " + e.Message.ToString());
						}

						SODETAIL.Clear();
						SODETAIL.ORDER_NO = sOrderNumber;
						SODETAIL.LINE_NO = dServiceLine;
					}
				}
			}

			// Runs under the same condition that made the first phase only count lines.
			if (STOCK_LINES_RELEASED == false && MORE_LINES_TO_RELEASE == true)
			{
				int iFinancialRead = 0;

				ARDETAIL.Clear();
				ARDETAIL.TRAN_NO = sInvoiceNumber;
				ARDETAIL.LINE_NO = 9999;

				while (true)
				{
					ARDETAIL.Find(ref FOUND, LT, 1);

					if (FOUND) FOUND = ARDETAIL.TRAN_NO.Equals(sInvoiceNumber);
					if (FOUND) FOUND = ARDETAIL.LINE_NO > START_LINE;
					if (FOUND == false) break;

					// Lines on the invoice that came from other orders are skipped.
					if (ARDETAIL.ORDER_NO.Equals(sOrderNumber))
					{
						if (SYSCONT_SO_NO_VALUE.Equals("Y"))
						{
							if (iFinancialRead < iFinancialLine && (IsFreight(ARDETAIL.ITEM) || IsOther(ARDETAIL.ITEM)))
							{
								try
								{
									APCHEQUE.Clear();
									APCHEQUE.Reread();

									sSQLUpdate.Length = 0;
									sSQLUpdate.Append("UPDATE ARDETAIL SET ");
									sSQLUpdate.Append("[COST] = 0, [PRICE] = 0, [CUST_PRICE] = 0, [EXTENSION] = 0, ");
									sSQLUpdate.Append("[DISCOUNT] = 0, [GROSS] = 0, [TAX] = 0 ");
									sSQLUpdate.Append("WHERE [TRAN_NO] = @Param1 AND LINE_NO = @Param2");

                                    dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);
									// ARTRANS is reread before the reversal so the subtraction
									// works on the current header record; true asks
									// ZeroSysdttax_CL to zero tax detail.
									ARTRANS.Reread();
									ReverseArdetail_CL(true);

									APCHEQUE.Unlock();
								} 
								catch (Exception e)
								{
									dataClass.logTrace.WriteException(e);

									TranUpdateException("ZALROTIX.CheckCancelInvoice2: Ex: " + e.Message.ToString());
								}
								// The counter advances even when the try block failed, so a failed
								// line still uses up one of the allowed zeroings.
								iFinancialRead++;
							}
						}
						else
						{
							// Without "Y" mode, every line from this order is deleted, whatever
							// its item type.
							try
							{
								APCHEQUE.Clear();
								APCHEQUE.Reread();

								dServiceLine = ARDETAIL.LINE_NO;
                                dataClass.ExecuteNonQuery("DELETE FROM ARDETAIL WHERE [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2", sInvoiceNumber, dServiceLine);
								ARTRANS.Reread();

								ReverseArdetail_CL(false);

								// Tax indexes 1 through 6 are looked up one at a time for this
								// line under "DI" and deleted where found, matching the six tax
								// amount columns kept on ARTRANS.
								for (int lp = 1; lp < 7; lp++)
								{
									SYSDTTAX.Clear();
									SYSDTTAX.TRAN_TYPE = "DI";
									SYSDTTAX.CODE = sInvoiceNumber;
									SYSDTTAX.LINE = dServiceLine;
									SYSDTTAX.TAX_INDEX_NO = lp;
									SYSDTTAX.Find(ref FOUND, EQ, 1);
									if (FOUND)
									{
										SYSDTTAX.Reread();
										SYSDTTAX.Delete();
									}
								}

								APCHEQUE.Unlock();
							}
							catch (Exception e)
							{
								dataClass.logTrace.WriteException(e);

								TranUpdateException("ZALROTIX.CheckCancelInvoice3: Ex: " + e.Message.ToString());
							}

							// The key is set back to the deleted line so the next less-than search
							// continues below it.
							ARDETAIL.Clear();
							ARDETAIL.TRAN_NO = sInvoiceNumber;
							ARDETAIL.LINE_NO = dServiceLine;
						}
					}
				}

				// In "Y" mode the invoice keeps all its lines, so neither renumbering nor
				// cancelling is needed.
				if (SYSCONT_SO_NO_VALUE.Equals("Y")) return;

                // The highest remaining line below 9999 becomes the new DETAIL_LINES. If no line
                // remains, the result is null and the count is left as it was. Example: 3.00 is
                // written as 3.
                object resultCheck = dataClass.ExecuteScalar("SELECT TOP 1 [LINE_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] < 9999 ORDER BY [LINE_NO] DESC", sInvoiceNumber);

                FOUND = (resultCheck != null);

				if (FOUND)
				{
					try 
					{
                        decimal iNewLineNo = (decimal)resultCheck;

						SYSVARS.Clear();
						SYSVARS.Reread();
                        
                        dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [DETAIL_LINES] = @Param1 WHERE [TRAN_NO] = @Param2", (int)decimal.Truncate(iNewLineNo), sInvoiceNumber);					

						SYSVARS.Unlock();
					} 

					catch (Exception e)
					{
						dataClass.logTrace.WriteException(e);

						TranUpdateException("ZALROTIX.CheckCancelInvoice4: Ex: " + e.Message.ToString());
					}
				}

				// The invoice header is cancelled unless an existing invoice is being updated.
				// SKIP_TRANS is set either way, so UpdateSoheader leaves the order value columns
				// alone.
				if (UPDATING_INVOICE == false)
				{
					CancelInvoice();
				}
				SKIP_TRANS = true;
			}
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckCancelInvoice - LogPoint: 59999");
		}

		/// <summary>
		/// Subtracts the current ARDETAIL line from the ARTRANS buffer fields in memory. EXTENSION
		/// comes off both NETT and STATE_AMOUNT. It comes off FREIGHT, with TAX off FREIGHT_TAX,
		/// only for freight items.
		/// </summary>
		internal void ReverseArdetail_CL(bool bZeroSysdttax)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReverseArdetail - LogPoint: 50000");

			ARTRANS.NETT -= ARDETAIL.EXTENSION;
			ARTRANS.STATE_AMOUNT -= ARDETAIL.EXTENSION;
			ARTRANS.GROSS -= ARDETAIL.GROSS;
			ARTRANS.COST -= ARDETAIL.COST;
			ARTRANS.DISCOUNT -= ARDETAIL.DISCOUNT;
			ARTRANS.WEIGHT -= ARDETAIL.WEIGHT;
			ARTRANS.VOLUME -= ARDETAIL.VOLUME;

			if (IsFreight(ARDETAIL.ITEM))
			{
				ARTRANS.FREIGHT -= ARDETAIL.EXTENSION;
				ARTRANS.FREIGHT_TAX -= ARDETAIL.TAX;
			}

			// The flag is forwarded as given: true from the zeroing path and false from the delete
			// path.
			ZeroSysdttax_CL("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, bZeroSysdttax);

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReverseArdetail - LogPoint: 59999");
			return;
		}

		internal void DeleteSysdtTaxRecords(string sTranType, string sCode, decimal dLine)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteSysdttaxRecords - LogPoint: 50000");

            // One statement removes every tax index for the type, code and line, rather than
            // looking each index up in turn.
            dataClass.ExecuteNonQuery("DELETE FROM SYSDTTAX WHERE [TRAN_TYPE] = @Param1 AND [CODE] = @Param2 AND [LINE] = @Param3", sTranType, sCode, dLine);

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteSysdttaxRecords - LogPoint: 59999");
			return;
		}

		/// <summary>
		/// Tries to hand the invoice number back to its numbering source. If that works, or the
		/// number was not drawn here, the ARTRANS row is deleted. Otherwise the row is kept and
		/// marked cancelled.
		/// </summary>
		internal void CancelInvoice()
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelInvoice - LogPoint: 50000");

			bool bNosDecremented = false;

			// A number passed in by the caller, or SYSCONT_SO_INVOICE "Y", skips the give-back and
			// goes straight to deletion.
			if (PASSED_INVOICE_NUMBER || SYSCONT_SO_INVOICE.Equals("Y"))
			{
				bNosDecremented = true;
			}
			else
			{
				try
				{
					if (SYSCONT_SYSTEM_WIDE_NOS.Equals("Y"))
					{
						// System-wide numbering needs TRAN_NO to convert to an int. A value
						// Convert.ToInt32 cannot parse throws, which is caught, and the invoice is
						// then marked cancelled instead of deleted.
						bNosDecremented = TranNUM.DecSysNum("INVOICE_NO", Convert.ToInt32(ARTRANS.TRAN_NO));
					}
					else
					{
						if (StringEx.In(SYSCONT_BRANCH_FOR_PREFIX, 1, "BD"))
						{
							bNosDecremented = TranNUM.DecBrnchNum("INVOICE_NO", ARTRANS.SALES_BRANCH, ARTRANS.TRAN_NO);
						}
						else
						{
							bNosDecremented = TranNUM.DecBrnchNum("INVOICE_NO", ARTRANS.SALES_BRANCH, ARTRANS.TRAN_NO);
						}
					}
				}
				catch (Exception e)
				{
					dataClass.logTrace.WriteException(e);

					TranUpdateException("ZALROTIX.CancelInvoice1: Ex: " + e.Message.ToString());
				}
			}

			// bNosDecremented is true only if the number is not to be given back or the decrement
			// call returned true.
			if (bNosDecremented)
			{
				try
				{
					SYSVARS.Clear();
					SYSVARS.Reread();

                    dataClass.ExecuteNonQuery("DELETE ARTRANS WHERE [TRAN_NO] = @Param", ARTRANS.TRAN_NO);

					SYSVARS.Unlock();
				}
				catch (Exception e)
				{
					dataClass.logTrace.WriteException(e);

					TranUpdateException("ZALROTIX.CancelInvoice2: Ex: " + e.Message.ToString());
				}
				dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelInvoice - LogPoint: 59000");
			}
			else
			{
				try
				{
					SYSVARS.Clear();
					SYSVARS.Reread();

					sSQLUpdate.Length = 0;
					// The number cannot be reused, so the row stays as a placeholder. It gets a
					// filler debtor and a cancelled delivery name, and is dated today in the
					// current debtor period and year.
					sSQLUpdate.Append("UPDATE ARTRANS SET [DEBTOR] = 'zzzzzzzzzz', [CENTRAL_DEBTOR] = 'zzzzzzzzzz', [DEL_NAME] = 'CANCELLED BY SO SYSTEM', ");
					sSQLUpdate.Append("[DATE_RAISED] = @Param1, [PERIOD_RAISED] = @Param2, [YEAR_RAISED] = @Param3 WHERE [TRAN_NO] = @Param4");

                    dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), new object[] {DateTime.Now.Date, SYSCONT.DR_PERIOD, SYSCONT.DR_FIN_YEAR, ARTRANS.TRAN_NO});

					SYSVARS.Unlock();
				}
				catch (Exception e)
				{
					dataClass.logTrace.WriteException(e);

					TranUpdateException("ZALROTIX.CancelInvoice3: Ex: " + e.Message.ToString());
				}
				dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelInvoice - LogPoint: 59001");
				// SKIP_TRANS is set here as well, so later header updates do not move order values
				// for this cancelled invoice.
				SKIP_TRANS = true;
			}
			return;
		}

		/// <summary>
		/// Returns true when at least one detail line on the order has the given status. A null or
		/// DBNull scalar counts as none, and TOP 1 stops at the first match.
		/// </summary>
		internal bool FindLineStatus(string sOrderNo, int iStatus)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindLineStatus - LogPoint: 50000");

            object criteria = dataClass.ExecuteScalar("SELECT TOP 1 [ORDER_NO] FROM SODETAIL WHERE [STATUS] = @Param1 AND [ORDER_NO] = @Param2", iStatus, sOrderNo);

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindLineStatus - LogPoint: 59999");
            return (criteria != null && criteria != System.DBNull.Value);
		}

		internal int GetOrderStatus(string sOrderNo)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetOrderStatus - LogPoint: 50000");

			bool bSOUnreleasedLine;
			bool bSOReleasedLine;
			bool bSOPickLine;

			int iStatus;

			object criteria;

			// Status 1 lines count as unreleased and status 3 or 7 as released. Status 4 counts as
			// picked only when SYSCONT.SO_PICK is "Y".
			bSOUnreleasedLine = FindLineStatus(sOrderNo, 1);
			bSOReleasedLine = FindLineStatus(sOrderNo, 3);

			if (bSOReleasedLine == false) bSOReleasedLine = FindLineStatus(sOrderNo, 7);

			bSOPickLine = SYSCONT.SO_PICK.Equals("Y") && FindLineStatus(sOrderNo, 4);

			iStatus = 1; 
			// With no unreleased or picked lines, the order becomes 7 if a backorder row exists
			// for it, else 6.
			if ((bSOPickLine || bSOUnreleasedLine) == false)
			{
				criteria = dataClass.ExecuteScalar("SELECT TOP 1 [ORDER_NO] FROM SOBAKORD WHERE [ORDER_NO] = @Param", sOrderNo);
				if (criteria != null)
				{
					iStatus = 7;
				}
				else
				{
					iStatus = 6;
				}
			}
			else
			{
				// Otherwise any released line gives 5, unreleased only gives 1, and picked only
				// gives 4. Unreleased and picked together without a released line keep the default
				// 1.
				if (bSOReleasedLine)
				{
					iStatus = 5;
				}
				else
				{
					if (bSOUnreleasedLine && !bSOPickLine)
					{
						iStatus = 1;
					}
					if (bSOPickLine && !bSOUnreleasedLine)
					{
						iStatus = 4;
					}
				}
			}

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetOrderStatus - LogPoint: 59999");
			return iStatus;
		}

		internal void UpdateSoheader(string sInvoiceNumber)
		{
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSoheader - LogPoint: 50000");
			try
			{
				
				// The status is computed before the update is built, so the SQL reflects the line
				// statuses already written by the earlier steps.
				int iOrderStatus = GetOrderStatus(SOHEADER.ORDER_NO);

				SYSVARS.Clear();
				SYSVARS.Reread();

				sSQLUpdate.Length = 0;
				sSQLUpdate.Append("UPDATE SOHEADER SET ");
				sSQLUpdate.Append("[STATUS] = " + iOrderStatus.ToString() + ", ");
				// Only statuses 6 and 9 stamp the release or cancel date, written as a yyyy-MM-dd
				// literal.
				if (iOrderStatus == 6 || iOrderStatus == 9) sSQLUpdate.Append("[DATE_REL_CAN] = '" + string.Format("{0:yyyy-MM-dd}", DateTime.Now.Date) + "', ");
				// Value, volume and weight move from the order to invoiced only when SKIP_TRANS is
				// false. The invariant culture keeps a point as the decimal separator in the SQL
				// text; for example, 1234.5 stays 1234.5 and never becomes 1234,5.
				if (SKIP_TRANS == false)
				{
					sSQLUpdate.Append("[ORDER_VALUE] = [ORDER_VALUE] - " + ORDER_VALUE_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
					sSQLUpdate.Append("[VOLUME] = [VOLUME] - " + ORDER_VOLUME_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
					sSQLUpdate.Append("[WEIGHT] = [WEIGHT] - " + ORDER_WEIGHT_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
					sSQLUpdate.Append("[INVOICED_VALUE] = [INVOICED_VALUE] + " + ORDER_VALUE_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
				}
				sSQLUpdate.Append("[INVOICE_NO] = @Param1, ");
				// CTN_COUNT replaces the carton total rather than adding to it.
				sSQLUpdate.Append("[TOTL_CARTON_QTY] = " + CTN_COUNT.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
				sSQLUpdate.Append("[ACTIVE] = 'N' ");
				sSQLUpdate.Append("WHERE [ORDER_NO] = @Param2");

                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), sInvoiceNumber, SOHEADER.ORDER_NO);

				SYSVARS.Unlock();
			}
			catch (Exception e)
			{
				dataClass.logTrace.WriteException(e);

				TranUpdateException("ZALROTIX.UpdateSoheader: Ex: " + e.Message.ToString());
			}
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSoheader - LogPoint: 59999");
			return;
		}

        /// <summary>
        /// Adds the current ARDETAIL line into ARTRANS through the shared DbCommand. Each SQL text
        /// is built once and cached in a field, with an empty string meaning not yet built. Comment
        /// items and L_TYPE "C" or "E" only update DETAIL_LINES.
        /// </summary>
        internal void UpdateArtrans()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArtrans - ORDER: " + SODETAIL.ORDER_NO.TrimEnd(new char[] { }) + " LINE: " + SODETAIL.LINE_NO + " - LogPoint: 50000");

            DbCommand.CommandType = System.Data.CommandType.Text;

            if (!IsComment(ARDETAIL.ITEM) && ARDETAIL.L_TYPE != "C" && ARDETAIL.L_TYPE != "E")
            {
                if (IsFreight(ARDETAIL.ITEM))
                {
                    if (SQLUpdateARTRANSTotalValues == "")
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE ARTRANS SET ");
                        sSQLUpdate.Append("[FREIGHT] = [FREIGHT] + @Freight, ");
                        sSQLUpdate.Append("[FREIGHT_TAX] = [FREIGHT_TAX] + @FreightTax, ");
                        sSQLUpdate.Append("[GROSS] = [GROSS] + @Gross, ");
                        sSQLUpdate.Append("[COST] = [COST] + @Cost, ");
                        sSQLUpdate.Append("[NETT] = [NETT] + @Nett, ");
                        sSQLUpdate.Append("[DISCOUNT] = [DISCOUNT] + @Discount, ");
                        sSQLUpdate.Append("[STATE_AMOUNT] = [STATE_AMOUNT] + @StateAmount, ");
                        sSQLUpdate.Append("[WEIGHT] = [WEIGHT] + @Weight, ");
                        sSQLUpdate.Append("[VOLUME] = [VOLUME] + @Volume, ");
                        sSQLUpdate.Append("[TAX] = [TAX] + @Tax, ");
                        sSQLUpdate.Append("[TAX_AMOUNT1] = [TAX_AMOUNT1] + @TaxAmount1, ");
                        sSQLUpdate.Append("[TAX_AMOUNT2] = [TAX_AMOUNT2] + @TaxAmount2, ");
                        sSQLUpdate.Append("[TAX_AMOUNT3] = [TAX_AMOUNT3] + @TaxAmount3, ");
                        sSQLUpdate.Append("[TAX_AMOUNT4] = [TAX_AMOUNT4] + @TaxAmount4, ");
                        sSQLUpdate.Append("[TAX_AMOUNT5] = [TAX_AMOUNT5] + @TaxAmount5, ");
                        sSQLUpdate.Append("[TAX_AMOUNT6] = [TAX_AMOUNT6] + @TaxAmount6, ");
                        sSQLUpdate.Append("[DETAIL_LINES] = @DetailLine ");
                        sSQLUpdate.Append("WHERE [TRAN_NO] = @TranNo");

                        SQLUpdateARTRANSTotalValues = sSQLUpdate.ToString();
                    }

                    DbCommand.CommandText = SQLUpdateARTRANSTotalValues;
                    // Parameters are cleared on every call because DbCommand is reused. The
                    // freight branch adds its two extra values before the shared ones below.
                    DbCommand.Parameters.Clear();
                    DbCommand.Parameters.AddWithValue("Freight", ARDETAIL.EXTENSION);
                    // FreightTax and Tax both receive nLineTaxTotal; only indexes 1 to 6 of
                    // nLineTaxAmount are read.
                    DbCommand.Parameters.AddWithValue("FreightTax", nLineTaxTotal);
                }
                else
                {
                    if (SQLUpdateARTRANSTotalValuesNoFrght == "")
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE ARTRANS SET ");
                        sSQLUpdate.Append("[GROSS] = [GROSS] + @Gross, ");
                        sSQLUpdate.Append("[COST] = [COST] + @Cost, ");
                        sSQLUpdate.Append("[NETT] = [NETT] + @Nett, ");
                        sSQLUpdate.Append("[DISCOUNT] = [DISCOUNT] + @Discount, ");
                        sSQLUpdate.Append("[STATE_AMOUNT] = [STATE_AMOUNT] + @StateAmount, ");
                        sSQLUpdate.Append("[WEIGHT] = [WEIGHT] + @Weight, ");
                        sSQLUpdate.Append("[VOLUME] = [VOLUME] + @Volume, ");
                        sSQLUpdate.Append("[TAX] = [TAX] + @Tax, ");
                        sSQLUpdate.Append("[TAX_AMOUNT1] = [TAX_AMOUNT1] + @TaxAmount1, ");
                        sSQLUpdate.Append("[TAX_AMOUNT2] = [TAX_AMOUNT2] + @TaxAmount2, ");
                        sSQLUpdate.Append("[TAX_AMOUNT3] = [TAX_AMOUNT3] + @TaxAmount3, ");
                        sSQLUpdate.Append("[TAX_AMOUNT4] = [TAX_AMOUNT4] + @TaxAmount4, ");
                        sSQLUpdate.Append("[TAX_AMOUNT5] = [TAX_AMOUNT5] + @TaxAmount5, ");
                        sSQLUpdate.Append("[TAX_AMOUNT6] = [TAX_AMOUNT6] + @TaxAmount6, ");
                        sSQLUpdate.Append("[DETAIL_LINES] = @DetailLine ");
                        sSQLUpdate.Append("WHERE [TRAN_NO] = @TranNo");

                        SQLUpdateARTRANSTotalValuesNoFrght = sSQLUpdate.ToString();
                    }

                    DbCommand.CommandText = SQLUpdateARTRANSTotalValuesNoFrght;
                    DbCommand.Parameters.Clear();
                }

                DbCommand.Parameters.AddWithValue("Gross", ARDETAIL.GROSS);
                DbCommand.Parameters.AddWithValue("Cost", ARDETAIL.COST);
                DbCommand.Parameters.AddWithValue("Nett", ARDETAIL.EXTENSION);
                DbCommand.Parameters.AddWithValue("Discount", ARDETAIL.DISCOUNT);
                DbCommand.Parameters.AddWithValue("StateAmount", ARDETAIL.EXTENSION);
                DbCommand.Parameters.AddWithValue("Weight", ARDETAIL.WEIGHT);
                DbCommand.Parameters.AddWithValue("Volume", ARDETAIL.VOLUME);
                DbCommand.Parameters.AddWithValue("Tax", nLineTaxTotal);
                DbCommand.Parameters.AddWithValue("TaxAmount1", nLineTaxAmount[1]);
                DbCommand.Parameters.AddWithValue("TaxAmount2", nLineTaxAmount[2]);
                DbCommand.Parameters.AddWithValue("TaxAmount3", nLineTaxAmount[3]);
                DbCommand.Parameters.AddWithValue("TaxAmount4", nLineTaxAmount[4]);
                DbCommand.Parameters.AddWithValue("TaxAmount5", nLineTaxAmount[5]);
                DbCommand.Parameters.AddWithValue("TaxAmount6", nLineTaxAmount[6]);
            }
            else
            {
                if (SQLUpdateARTRANSTotalLine == "")
                {
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARTRANS SET ");
                    sSQLUpdate.Append("[DETAIL_LINES] = @DetailLine ");
                    sSQLUpdate.Append("WHERE [TRAN_NO] = @TranNo");

                    SQLUpdateARTRANSTotalLine = sSQLUpdate.ToString();
                }

                DbCommand.CommandText = SQLUpdateARTRANSTotalLine;
                DbCommand.Parameters.Clear();
            }
            // Every branch ends by setting DETAIL_LINES to this line's number, truncated; for
            // example, 12.00 becomes 12.
            DbCommand.Parameters.AddWithValue("DetailLine", decimal.Truncate(ARDETAIL.LINE_NO));
            DbCommand.Parameters.AddWithValue("TranNo", ARTRANS.TRAN_NO);
            // The command runs on dataClass's connection and transaction, so it commits or rolls
            // back with the other writes.
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

            int RowsAffected = DbCommand.ExecuteNonQuery();
            // Above debug level 2, the SQL text, each parameter value separated by "|", and the
            // row count are logged.
            if (dataClass.iDebugLevel > 2)
            {
                string sParams = " - Params: ";
                foreach (SqlParameter oUpdParams in DbCommand.Parameters)
                {
                    sParams = sParams + oUpdParams.Value + "|";
                }

                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateArtrans - ORDER: " + SODETAIL.ORDER_NO.TrimEnd(new char[] { }) + " LINE: " + SODETAIL.LINE_NO + "  LogPoint: 10000: " + DbCommand.CommandText + sParams + " Result: " + RowsAffected);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArtrans - LogPoint: 59999");
        }
        /// <summary>
        /// Moves ORDER_VALUE_RELEASED out of the central debtor's unreleased orders and into
        /// unprinted invoices. It is skipped for debtor codes that StringEx.In matches against
        /// "**S" with 3 or "*M" with 2.
        /// </summary>
        internal void UpdateArmasterSQL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterSQL - LogPoint: 50000");
            if (!StringEx.In("**S", 3, ARTRANS.DEBTOR) && !StringEx.In("*M", 2, ARTRANS.DEBTOR))
            {
                SYSVARS.Clear();
                SYSVARS.Reread();

                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE ARMASTER SET ");
                sSQLUpdate.Append("[UNRELEASED_ORD] = [UNRELEASED_ORD] - @Param1, [UNPRINTED_INV] = [UNPRINTED_INV] + @Param2 ");
                sSQLUpdate.Append("WHERE [CODE] = @Param3");

                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ORDER_VALUE_RELEASED, ORDER_VALUE_RELEASED, ARTRANS.CENTRAL_DEBTOR);

                SYSVARS.Unlock();
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterSQL - LogPoint: 59999");
        }
	}
}
