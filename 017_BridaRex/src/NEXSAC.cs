/*
 * Keeps item and batch costs current as stock goes up or down, and posts the journals that move a
 * negative-stock cost difference between sales dissections. The three cost routines change the
 * passed SAMASTER or SABATCH record in place and return a correction amount through CNSACC_Adj.
 * CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT takes such an amount, rounds it to cents, draws two journal
 * numbers into fields, and then calls NegStockAdjustmentSub. That method writes an SAEXTDET cost
 * line and books the amount against two ARDISSEC dissections with opposite signs, each with an
 * ARTRANS and ARGLINT pair. The record objects passed by ref serve as shared cursors that are
 * cleared and reused, and the caller's SAEXTDET, ARMASTER and ARTRANS positions are found again by
 * RECNUM afterwards.
 */
using System;

namespace BridaRex
{
	public class NEXSAC
	{
		/* 
		** Class used to hold routines used by NEX Notes
	
		28/06/06 v5.3.11.13 Created class
		*/

		private TranNum _tranNum; //4141

		/// <summary>
		/// Looks up the SACOSADJ default dissection for a branch; its FOUND flag decides which
		/// dissection code is used.
		/// </summary>
		private INCSYSDF IncludeINCSYSDF;

		/// <summary>
		/// Holds the SQL interface and log trace that every method here uses.
		/// </summary>
		private Data dataClass = new Data();

		/// <summary>
		/// Journal number for the transaction against the item's cost dissection. It is emptied and
		/// drawn again on each posting, then read by NegStockAdjustmentSub, so it is only valid
		/// after the outer method has set it.
		/// </summary>
		private string NSAS_Journal_No1 = string.Empty;

		/// <summary>
		/// Journal number for the matching ***BA transaction; it follows the same lifetime as
		/// NSAS_Journal_No1.
		/// </summary>
		private string NSAS_Journal_No2 = string.Empty;

		/// <summary>
		/// Calendar module that this object opens itself. It stays null until OwnCalendarModule
		/// first runs and is then reused for every later posting.
		/// </summary>
		private SYCLDMOD.SYCLDMOD ownCalendarModule;

		// Constructor(s):
		public NEXSAC(ref Brarara.SqlInterface sqlInterface)
		{
			/* Constructor */

			dataClass.sqlInterface = sqlInterface;
			// sqlInterface must be stored before this line, because both helpers receive it from
			// dataClass by ref.
			_tranNum = new TranNum(ref dataClass.sqlInterface);
			IncludeINCSYSDF = new INCSYSDF(ref dataClass.sqlInterface);
			dataClass.logTrace = new Brarara.EtLogTrace("Nexsac");
		}

		/// <summary>
		/// Rounds half away from zero, so Round(2.34565m, 4) gives 2.3457 and -2.34565m gives
		/// -2.3457, where the default banker's rounding would give 2.3456.
		/// </summary>
		private decimal Round(decimal Number, int DecimalPlaces)
		{
			return Math.Round(Number, DecimalPlaces, MidpointRounding.AwayFromZero);
		}

		public void CALC_NEW_STOCK_AVG_COST(decimal QUANTITY,
											decimal COST,
											ref decimal CNSACC_Adj/*out*/,
											ref Brarara.Syscont SYSCONT,
											ref Brarara.Samaster SAMASTER)
		{
			// Changes only the average cost and quantities; the standard and last costs are left
			// alone.
			CALC_NEW_STOCK_AVG_COST(QUANTITY, COST, "N", "N", ref CNSACC_Adj, ref SYSCONT, ref SAMASTER);
		}

		public void CALC_NEW_STOCK_AVG_COST(decimal QUANTITY,
											decimal COST,
											string UPDATE_STD_COST,
											bool IN_APRECENT,
											ref decimal CNSACC_Adj, //out
											ref Brarara.Syscont SYSCONT,
											ref Brarara.Samaster SAMASTER)
		{
			// Maps the bool to "Y" or "N" for the last-cost flag.
			CALC_NEW_STOCK_AVG_COST(QUANTITY, COST, UPDATE_STD_COST, ((IN_APRECENT) ? "Y" : "N"), ref CNSACC_Adj, ref SYSCONT, ref SAMASTER);
		}

		/// <summary>
		/// Applies an incoming QUANTITY at per-unit COST to SAMASTER. CNSACC_Adj comes back
		/// non-zero only when negative stock is covered, or when the new average would fall below
		/// zero under setting "A".
		/// </summary>
		public void CALC_NEW_STOCK_AVG_COST(decimal QUANTITY,
											decimal COST,
											string UPDATE_STD_COST,
											string UPDATE_LST_COST,
											ref decimal CNSACC_Adj, //out
											ref Brarara.Syscont SYSCONT,
											ref Brarara.Samaster SAMASTER)
		{
			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 50000");
			// Starts at 0.00; it is only read after being overwritten below.
			decimal stockValue = new decimal(0, 0, 0, false, 2);
			int updateLastCost = 0;
			decimal costingUnitCost;
			costingUnitCost = default(decimal);
			CNSACC_Adj = 0;

			// A zero quantity changes nothing and leaves CNSACC_Adj at 0.
			if (QUANTITY != 0)
			{
				// SAMASTER costs are held per COSTING_UNIT while COST is per single unit; for
				// example COST 0.125 with COSTING_UNIT 100 gives 12.5000.
				costingUnitCost = Round(COST * SAMASTER.COSTING_UNIT, 4); // Helper is rounding

				updateLastCost = 0;
				// Only an exact "Y" turns on the last-cost update.
				if (UPDATE_LST_COST == "Y")
					updateLastCost = 1;
				if (updateLastCost == 1)
				{
					dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10000 - Old Last Cost: " + SAMASTER.LAST_COST.ToString());
					// The previous value and change date move only when the cost actually differs,
					// so posting the same cost again keeps the earlier PREV_LAST_COST.
					if (costingUnitCost != SAMASTER.LAST_COST)
					{
						SAMASTER.PREV_LAST_COST = SAMASTER.LAST_COST;
						SAMASTER.LST_COST_CHANGE = DateTime.Now.Date;
					}
					SAMASTER.LAST_COST = costingUnitCost;
					dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10001 - New Last Cost: " + SAMASTER.LAST_COST.ToString());
				}

				if (UPDATE_STD_COST == "Y")
				{
					dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10002 - Old Standard Cost: " + SAMASTER.STANDARD_COST.ToString());
					if (costingUnitCost != SAMASTER.STANDARD_COST)
					{
						SAMASTER.PREV_STD_COST = SAMASTER.STANDARD_COST;
						SAMASTER.STD_COST_CHANGE = DateTime.Now.Date;
					}
					SAMASTER.STANDARD_COST = costingUnitCost;
					dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10003 - New Standard Cost: " + SAMASTER.STANDARD_COST.ToString());
				}

				dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10004 - Old Average Cost: " + SAMASTER.AVERAGE_COST.ToString());

				// For TYPE "N" the average becomes the incoming cost, and ON_HAND and AVAILABLE
				// are not touched.
				if (SAMASTER.TYPE == "N")
					SAMASTER.AVERAGE_COST = costingUnitCost;
				else
				{
					// With stock already negative and a setting other than "A", the average is
					// replaced by the incoming cost and no adjustment is returned.
					if (SAMASTER.ON_HAND < 0 && SYSCONT.SA_NEGAVGORLASTCOST != "A")
					{
						SAMASTER.AVERAGE_COST = costingUnitCost;
					}
					else
					{
						// This branch runs when the receipt lifts negative stock to zero or above.
						// The negative units were costed at the old average, so the difference is
						// returned. For example, ON_HAND -10, average 5, unit 1, COST 6 gives
						// (5-6)*-10 = 10, and the average becomes 6.
						if (SAMASTER.ON_HAND < 0 && SAMASTER.ON_HAND + QUANTITY >= 0)
						{
							CNSACC_Adj = (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT - COST) * SAMASTER.ON_HAND;
							SAMASTER.AVERAGE_COST = costingUnitCost;
						}
						else
						{
							// Weighted average over the old stock and the receipt. For example, 10
							// units at 4 plus 5 units at 7 gives 40+35 = 75, divided by 15 =
							// 5.0000 per costing unit.
							stockValue = SAMASTER.ON_HAND * (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT);
							stockValue = stockValue + QUANTITY * COST;
							SAMASTER.AVERAGE_COST = Round(stockValue / (SAMASTER.ON_HAND + QUANTITY) * SAMASTER.COSTING_UNIT, 4); // Helper is rounding
							// Under setting "A" a negative result is clamped to zero, and the
							// stock value at that negative average is returned. For example, 5
							// units at -2 gives an adjustment of -10.
							if (SAMASTER.AVERAGE_COST < 0 && SYSCONT.SA_NEGAVGORLASTCOST == "A")
							{
								CNSACC_Adj = (SAMASTER.ON_HAND + QUANTITY) * (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT);
								SAMASTER.AVERAGE_COST = 0;
							}
						}
					}
					// Quantities are updated only after costing, because every branch above relies
					// on the ON_HAND from before the movement.
					SAMASTER.ON_HAND = SAMASTER.ON_HAND + QUANTITY;
					SAMASTER.AVAILABLE = SAMASTER.AVAILABLE + QUANTITY;
				}
				dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10005 - New Average Cost: " + SAMASTER.AVERAGE_COST.ToString());
			}

			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 59999");
		}

		/// <summary>
		/// Mirror of the receipt routine for stock going out at COST: QUANTITY is subtracted, and
		/// each test checks whether stock reaches zero or below.
		/// </summary>
		public void CALC_NEW_STOCK_AVG_COST_DOWN(decimal QUANTITY,
												 decimal COST,
												 ref decimal CNSACC_Adj, // Out
												 ref Brarara.Syscont SYSCONT,
												 ref Brarara.Samaster SAMASTER)
		{
			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 50000");
			decimal stockValue = new decimal(0, 0, 0, false, 2);
			CNSACC_Adj = 0;

			if (QUANTITY != 0)
			{
				dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10000 - Old Average Cost: " + SAMASTER.AVERAGE_COST.ToString());
				// TYPE "N" only takes the outgoing cost as its average; its quantities stay as
				// they are.
				if (SAMASTER.TYPE == "N")
				{
					SAMASTER.AVERAGE_COST = Round(COST * SAMASTER.COSTING_UNIT, 4); // helper is rounding
				}
				else
				{
					// When the issue leaves stock at zero or below and the setting is not "A", the
					// average becomes the outgoing cost.
					if (SAMASTER.ON_HAND - QUANTITY <= 0 && SYSCONT.SA_NEGAVGORLASTCOST != "A")
					{
						SAMASTER.AVERAGE_COST = Round(COST * SAMASTER.COSTING_UNIT, 4); // helper is rounding
					}
					else
					{
						// This branch is reached only under "A": stock that was zero or positive
						// drops to zero or below. For example, ON_HAND 4, average 5, COST 3 gives
						// an adjustment of (5-3)*4 = 8 and a new average of 3.
						if (SAMASTER.ON_HAND >= 0 && SAMASTER.ON_HAND - QUANTITY <= 0)
						{
							CNSACC_Adj = (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT - COST) * SAMASTER.ON_HAND;
							SAMASTER.AVERAGE_COST = Round(COST * SAMASTER.COSTING_UNIT, 4); // helper is rounding
						}
						else
						{
							// Remaining value divided by remaining quantity. For example, 10 units
							// at 5 less 4 at 2 gives 50-8 = 42, and 42/6 = 7.0000.
							stockValue = SAMASTER.ON_HAND * (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT);
							stockValue = stockValue - QUANTITY * COST;

							SAMASTER.AVERAGE_COST = Round(stockValue / (SAMASTER.ON_HAND - QUANTITY) * SAMASTER.COSTING_UNIT, 4); // helper is rounding
							// A negative average is clamped to zero under "A", and the stock value
							// at the negative cost is returned, as on receipt.
							if (SAMASTER.AVERAGE_COST < 0 && SYSCONT.SA_NEGAVGORLASTCOST == "A")
							{
								CNSACC_Adj = (SAMASTER.ON_HAND - QUANTITY) * (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT);
								SAMASTER.AVERAGE_COST = 0;
							}
						}
					}
					SAMASTER.ON_HAND = SAMASTER.ON_HAND - QUANTITY;
					SAMASTER.AVAILABLE = SAMASTER.AVAILABLE - QUANTITY;

				}
				dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 10001 - New Average Cost: " + SAMASTER.AVERAGE_COST.ToString());
			}

			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_STOCK_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 59999");
		}

		/// <summary>
		/// Same rules as CALC_NEW_STOCK_AVG_COST_DOWN, but applied to SABATCH.COST and the batch
		/// quantities, still scaled by the item's COSTING_UNIT. It has no TYPE "N" case and does
		/// not change SAMASTER.
		/// </summary>
		public void CALC_NEW_BATCH_AVG_COST_DOWN(decimal QUANTITY,
												 decimal COST,
												 ref decimal CNSACC_Adj, // Out
												 ref Brarara.Syscont SYSCONT,
												 ref Brarara.Samaster SAMASTER,
												 ref Brarara.Sabatch SABATCH)
		{
			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_BATCH_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " BT: " + SABATCH.BATCH.TrimEnd() + " - LogPoint: 50000");
			decimal stockValue = new decimal(0, 0, 0, false, 2);
			CNSACC_Adj = 0;

			if (QUANTITY != 0)
			{
				dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_BATCH_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " BT: " + SABATCH.BATCH.TrimEnd() + " - LogPoint: 10000 - Old Batch Cost: " + SABATCH.COST.ToString());
				if (SABATCH.ON_HAND - QUANTITY <= 0 && SYSCONT.SA_NEGAVGORLASTCOST != "A")
				{
					SABATCH.COST = Round(COST * SAMASTER.COSTING_UNIT, 4); // helper is rounding
				}
				else
				{
					if (SABATCH.ON_HAND >= 0 && SABATCH.ON_HAND - QUANTITY <= 0)
					{
						CNSACC_Adj = (SABATCH.COST / SAMASTER.COSTING_UNIT - COST) * SABATCH.ON_HAND;
						SABATCH.COST = Round(COST * SAMASTER.COSTING_UNIT, 4); // helper is rounding
					}
					else
					{
						stockValue = SABATCH.ON_HAND * (SABATCH.COST / SAMASTER.COSTING_UNIT);
						stockValue = stockValue - QUANTITY * COST;

						SABATCH.COST = Round(stockValue / (SABATCH.ON_HAND - QUANTITY) * SAMASTER.COSTING_UNIT, 4); // helper is rounding
						if (SABATCH.COST < 0 && SYSCONT.SA_NEGAVGORLASTCOST == "A")
						{
							CNSACC_Adj = (SABATCH.ON_HAND - QUANTITY) * (SABATCH.COST / SAMASTER.COSTING_UNIT);
							SABATCH.COST = 0;
						}
					}
				}

				SABATCH.ON_HAND = SABATCH.ON_HAND - QUANTITY;
				SABATCH.AVAILABLE = SABATCH.AVAILABLE - QUANTITY;
				dataClass.logTrace.WriteVersbose("ETUtilsAPI.NEXSAC.CALC_NEW_BATCH_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " BT: " + SABATCH.BATCH.TrimEnd() + " - LogPoint: 10000 - New Batch Cost: " + SABATCH.COST.ToString());
			}

			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_BATCH_AVG_COST_DOWN - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " BT: " + SABATCH.BATCH.TrimEnd() + " - LogPoint: 59999");
		}

		/// <summary>
		/// The form without a calendar module. The journals are then dated and put in the periods
		/// of a calendar module that this object opens on its own connection.
		/// </summary>
		public int CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref decimal CNSACC_Adj/*In*/,
													 string WAREHOUSE,
													 string TRAN_NO,
													 decimal LINE_NO,
													 ref Brarara.Syscont SYSCONT,
													 ref Brarara.Sysdeflt SYSDEFLT,
													 ref Brarara.Samaster SAMASTER,
													 ref Brarara.Saextdet SAEXTDET,
													 ref Brarara.Armaster ARMASTER,
													 ref Brarara.Ardissec ARDISSEC,
													 ref Brarara.Artrans ARTRANS,
													 ref Brarara.Arglint ARGLINT)
		{
			return CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref CNSACC_Adj, WAREHOUSE, TRAN_NO, LINE_NO, ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, null);
		}

		/// <summary>
		/// Opened once, on the first journal posted without a calendar module from the caller:
		/// the sales module on today's date, with the periods held in SYSCONT.
		/// </summary>
		private SYCLDMOD.SYCLDMOD OwnCalendarModule()
		{
			// Created on first use and cached, so every later call in this object shares one
			// calendar on the same database connection.
			if (ownCalendarModule == null)
			{
				ownCalendarModule = new SYCLDMOD.SYCLDMOD("NEXSAC", DateTime.Now.Date, dataClass.sqlInterface.dbConnection);
				ownCalendarModule.CLNDR_INITIALISE("NEXSAC", "", ownCalendarModule.GetSaModuleCode(), "");
			}
			return ownCalendarModule;
		}

		//---------------------------------
		// Parameters
		//	- CNSACC_Adj:		IN=Cost the adjustment should have been had the stock not been negative
		//						OUT=zero unless SYSCONT.SA_NEGAVGORLASTCOST=A then balance of CNSACC_Adj
		//						... after posting negative stock adjustment journal
		//	- WAREHOUSE:		Used only if SO_MULTI_WHSE=Y and if assigned to EXTDET
		//	- TRAN_NO:			If assigned to EXTDET
		//	- LINE_NO:			If assigned to EXTDET
		//
		// SACOSADJ
		public int CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref decimal CNSACC_Adj/*In*/,
													 string WAREHOUSE,
													 string TRAN_NO,
													 decimal LINE_NO,
													 ref Brarara.Syscont SYSCONT,
													 ref Brarara.Sysdeflt SYSDEFLT,
													 ref Brarara.Samaster SAMASTER,
													 ref Brarara.Saextdet SAEXTDET,
													 ref Brarara.Armaster ARMASTER,
													 ref Brarara.Ardissec ARDISSEC,
													 ref Brarara.Artrans ARTRANS,
													 ref Brarara.Arglint ARGLINT,
												     SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// Posts only for average costing ("A"), items whose TYPE is not "U", and allocation
			// methods P or A; in every other case nothing is written. Every path shown returns 1.
			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 50000");
			bool BLEOF;
			int SAEXTDET_SAVE_RECNUM;
			int i;
			BLEOF = false;
			SAEXTDET_SAVE_RECNUM = 0;
			i = 1;

			if (SYSCONT.SO_COST == "A" && SAMASTER.TYPE != "U" && (SAMASTER.ALLOC_METHOD == "P" || SAMASTER.ALLOC_METHOD == "A"))
			{
				// Rounding happens before the zero test and is passed back to the caller, so an
				// amount such as 0.004 becomes 0.00 and posts nothing.
				CNSACC_Adj = Round(CNSACC_Adj, 2); // helper is rounding
				if (CNSACC_Adj != 0)
				{
					NSAS_Journal_No1 = string.Empty;
					NSAS_Journal_No2 = string.Empty;

					// Remembers the caller's SAEXTDET record, because the same object is cleared
					// and refilled for the new cost line. A RECNUM that does not parse as an int
					// is not restored.
					if (SAEXTDET.RECNUM > 0)
					{
						if (!Int32.TryParse(SAEXTDET.RECNUM.ToString(), out SAEXTDET_SAVE_RECNUM))
							SAEXTDET_SAVE_RECNUM = 0;
					}
					// Each step has its own handler, which rolls back any open SQL transaction and
					// rethrows with a numbered message (1 to 3) naming the failed step.
					try
					{
						SAEXTDET.Clear();
						SAEXTDET.Reread();

						// Two consecutive draws from the same counter give the two journals
						// distinct numbers.
						NSAS_Journal_No1 = _tranNum.IncSysNum("DR_JOURNAL_NO");
						SAEXTDET.Unlock();
					}
					catch (Exception exc)
					{
						if (dataClass.sqlInterface.inSqlTransaction)
						{
							dataClass.sqlInterface.SqlRollBack();
						}
						throw new Exception("NEXSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT1: Ex: " + exc.Message.ToString());
					}

					try
					{
						SAEXTDET.Clear();
						SAEXTDET.Reread();

						NSAS_Journal_No2 = _tranNum.IncSysNum("DR_JOURNAL_NO");
						SAEXTDET.Unlock();
					}
					catch (Exception exc)
					{
						if (dataClass.sqlInterface.inSqlTransaction)
						{
							dataClass.sqlInterface.SqlRollBack();
						}
						throw new Exception("NEXSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT2: Ex: " + exc.Message.ToString());
					}

					try
					{
						SAEXTDET.Clear();
						SAEXTDET.Reread();
						// The warehouse is stored only in multi-warehouse mode; otherwise it stays
						// at what Clear left.
						if (SYSCONT.SO_MULTI_WHSE == "Y")
							SAEXTDET.WAREHOUSE = WAREHOUSE;
						SAEXTDET.TRAN_NO = TRAN_NO;
						SAEXTDET.LINE_NO = LINE_NO;
						// A calendar module from the caller takes priority; otherwise the cached
						// one opened by this object is used.
						if (sysCalendarModule == null)
							sysCalendarModule = OwnCalendarModule();
						i = NegStockAdjustmentSub(ref CNSACC_Adj, ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, sysCalendarModule);
						SAEXTDET.Unlock();
					}
					catch (Exception exc)
					{
						if (dataClass.sqlInterface.inSqlTransaction)
						{
							dataClass.sqlInterface.SqlRollBack();
						}
						throw new Exception("NEXSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT3: Ex: " + exc.Message.ToString());
					}
					SAEXTDET.Clear();

					// The caller's SAEXTDET is found again only if one was positioned before;
					// otherwise the buffer stays cleared.
					if (SAEXTDET_SAVE_RECNUM != 0)
					{
						SAEXTDET.RECNUM = SAEXTDET_SAVE_RECNUM;
						SAEXTDET.Find(ref BLEOF, 1, 0);
					}
				}
			}

			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT - WH: " + SAMASTER.WAREHOUSE.TrimEnd() + " SC: " + SAMASTER.CODE.TrimEnd() + " - LogPoint: 59999");
			return i;
		}

		// Notes: Based on design of v5.4 addtkt.c:NegStockAdjustment(None)
		private int NegStockAdjustmentSub(ref decimal CNSACC_Adj/*In*/,
										  ref Brarara.Syscont SYSCONT,
										  ref Brarara.Sysdeflt SYSDEFLT,
										  ref Brarara.Samaster SAMASTER,
										  ref Brarara.Saextdet SAEXTDET,
										  ref Brarara.Armaster ARMASTER,
										  ref Brarara.Ardissec ARDISSEC,
										  ref Brarara.Artrans ARTRANS,
										  ref Brarara.Arglint ARGLINT,
										  SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// Writes one SAEXTDET cost line, then books the amount into the item's dissection and
			// into ***BA with opposite signs. Each side gets an ARTRANS and ARGLINT pair, numbered
			// by the journal fields.
			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.NegStockAdjustmentSub - LogPoint: 50000");
			int ARTRANS_SAVE_RECNUM;
			int ARMASTER_SAVE_RECNUM;
			int SUBRV;

			bool BLEOF;

			ARTRANS_SAVE_RECNUM = 0;
			ARMASTER_SAVE_RECNUM = 0;
			SUBRV = 1;
			BLEOF = false;

			// A quantity-free cost line dated in the calendar's sales period. COST is the negated
			// adjustment, so an adjustment of 10 is stored as -10.
			SAEXTDET.TYPE = "C";
			SAEXTDET.TRAN_TYPE = "X";
			SAEXTDET.IN_OUT = "I";
			SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
			SAEXTDET.STOCK_CODE = SAMASTER.CODE;
			SAEXTDET.QUANTITY = 0;
			SAEXTDET.COST = CNSACC_Adj * -1;
			SAEXTDET.DUPLICATED = "";
			SAEXTDET.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD; //PERIOD_SA
			SAEXTDET.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
			SAEXTDET.AUDITED = "";
			SAEXTDET.Save();

			// The caller's ARTRANS and ARMASTER positions are saved here because both buffers are
			// reused for the journals.
			if (ARTRANS.RECNUM > 0)
			{
				if (!Int32.TryParse(ARTRANS.RECNUM.ToString(), out ARTRANS_SAVE_RECNUM))
					ARTRANS_SAVE_RECNUM = 0;
			}
			if (ARMASTER.RECNUM > 0)
			{
				if (!Int32.TryParse(ARMASTER.RECNUM.ToString(), out ARMASTER_SAVE_RECNUM))
					ARMASTER_SAVE_RECNUM = 0;
			}

			ARMASTER.Clear();
			// The debtor is "**S" plus the default branch; its SALES_BRANCH and debtor fields feed
			// every record written below.
			ARMASTER.CODE = "**S" + SYSCONT.DEFAULT_BRANCH;
			ARMASTER.Find(ref BLEOF, 1, 1);

			ARDISSEC.Clear();
			ARDISSEC.BRANCH = ARMASTER.SALES_BRANCH;
			// A SACOSADJ default for this branch and the item's cost dissection is used if one
			// exists, cut to its first 10 characters. Otherwise the item's COST_DISS is used
			// directly.
			IncludeINCSYSDF.GET_DEFAULT_BR_DISS("SACOSADJ", ARDISSEC.BRANCH, SAMASTER.COST_DISS, ref SYSDEFLT);
			if (IncludeINCSYSDF.FOUND)
				ARDISSEC.CODE = (SYSDEFLT.VALUE.Length <= 10) ? SYSDEFLT.VALUE : SYSDEFLT.VALUE.Substring(0, 10);
			if (!IncludeINCSYSDF.FOUND)
				ARDISSEC.CODE = SAMASTER.COST_DISS;
			ARDISSEC.Find(ref BLEOF, 1, 1);
			ARDISSEC.Reread();
			if (!BLEOF)
				ARDISSEC.DESCRIPTION = "CREATED BY NEXSAC";

			// The amount goes to future sales when the debtor calendar is in a future period, and
			// otherwise to month and year to date. This dissection receives -COST, so an
			// adjustment of 10 adds 10 here.
			if (sysCalendarModule.CLNDR_DR_FUT)
			{
				ARDISSEC.FUTURE_SALES = ARDISSEC.FUTURE_SALES - SAEXTDET.COST;
			}
			else
			{
				ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES - SAEXTDET.COST;
				ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES - SAEXTDET.COST;
			}
			ARDISSEC.Save();

			// The type depends on the sign of COST: for an ordinary dissection a positive COST
			// gives DJ and anything else DD. If this code is ***BA itself, the mapping matches the
			// second journal. The amount is always passed as a positive value.
			if (ARDISSEC.CODE.CompareTo("***BA") == 0)
			{
				NsasAdjTransCl(NSAS_Journal_No1, (SAEXTDET.COST > 0) ? "DD" : "DJ", Math.Abs(SAEXTDET.COST), ref SYSCONT, ref ARTRANS, ref ARMASTER, sysCalendarModule);
			}
			else
			{
				NsasAdjTransCl(NSAS_Journal_No1, (SAEXTDET.COST > 0) ? "DJ" : "DD", Math.Abs(SAEXTDET.COST), ref SYSCONT, ref ARTRANS, ref ARMASTER, sysCalendarModule);
			}

			// The GL line copies the ARTRANS just saved and the current ARDISSEC, so it has to
			// follow NsasAdjTransCl and come before ARDISSEC is reused.
			NsasAdjGlintCl("Neg stock adj " + SAEXTDET.TRAN_NO.TrimEnd() + " " + SAEXTDET.LINE_NO.ToString(), ref ARDISSEC, ref ARTRANS, ref ARGLINT);

			ARDISSEC.Clear();
			ARDISSEC.BRANCH = ARMASTER.SALES_BRANCH;
			ARDISSEC.CODE = "***BA";
			ARDISSEC.Find(ref BLEOF, 1, 1);
			ARDISSEC.Reread();
			if (!BLEOF)
				ARDISSEC.DESCRIPTION = "CREATED BY NEXSAC";
			// ***BA receives +COST, the opposite of the first dissection, so for an adjustment of
			// 10 the two sides are +10 and -10 and balance.
			if (sysCalendarModule.CLNDR_DR_FUT)
			{
				ARDISSEC.FUTURE_SALES = ARDISSEC.FUTURE_SALES + SAEXTDET.COST;
			}
			else
			{
				ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES + SAEXTDET.COST;
				ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES + SAEXTDET.COST;
			}
			ARDISSEC.Save();

			// The second journal always uses the ***BA mapping: DD when COST is positive.
			NsasAdjTransCl(NSAS_Journal_No2, (SAEXTDET.COST > 0) ? "DD" : "DJ", Math.Abs(SAEXTDET.COST), ref SYSCONT, ref ARTRANS, ref ARMASTER, sysCalendarModule);

			NsasAdjGlintCl("Neg stock adj " + SAEXTDET.TRAN_NO.TrimEnd() + " " + SAEXTDET.LINE_NO.ToString(), ref ARDISSEC, ref ARTRANS, ref ARGLINT);

			// Both buffers are left cleared, and refound only when the caller had a record
			// positioned.
			ARMASTER.Clear();
			if (ARMASTER_SAVE_RECNUM != 0)
			{
				ARMASTER.RECNUM = ARMASTER_SAVE_RECNUM;
				ARMASTER.Find(ref BLEOF, 1, 0);
			}

			ARTRANS.Clear();
			if (ARTRANS_SAVE_RECNUM != 0)
			{
				ARTRANS.RECNUM = ARTRANS_SAVE_RECNUM;
				ARTRANS.Find(ref BLEOF, 1, 0);
			}

			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.NegStockAdjustmentSub - LogPoint: 59999");
			return SUBRV;
		}

		private int NsasAdjGlintCl(string sDescription,
								   ref Brarara.Ardissec ARDISSEC,
								   ref Brarara.Artrans ARTRANS,
								   ref Brarara.Arglint ARGLINT)
		{
			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.NsaAdjGlintCl - LogPoint: 50000");
			int SUBRV;
			SUBRV = 1;

			ARGLINT.Clear();
			ARGLINT.Reread();

			ARGLINT.DEBTOR = ARTRANS.DEBTOR;
			ARGLINT.BRANCH = ARDISSEC.BRANCH;
			ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
			ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
			ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
			ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
			ARGLINT.DATE = ARTRANS.DATE_RAISED;
			ARGLINT.EXCHANGE_RATE = 1.0M;
			ARGLINT.AMOUNT = ARTRANS.NETT;
			ARGLINT.OS_AMOUNT = ARTRANS.NETT;
			ARGLINT.TYPE = ARTRANS.TYPE;
			ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
			ARGLINT.LINE_NO = 1;
			ARGLINT.DISSECTION = ARDISSEC.CODE;
			// The dissection description is overwritten straight away, so the line always carries
			// sDescription.
			ARGLINT.DESCRIPTION = ARDISSEC.DESCRIPTION;
			ARGLINT.DESCRIPTION = sDescription;
			// NsasAdjTransCl sets AGE to -1 for future-period transactions, and such transactions
			// are flagged "T" here.
			ARGLINT.FUTURE_FLAG = (ARTRANS.AGE < 0) ? "T" : "";

			ARGLINT.Save();

			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.NsaAdjGlintCl - LogPoint: 59999");

			return SUBRV;
		}

		private int NsasAdjTransCl(string sTranNo,
								   string sType,
								   decimal nNett,
								   ref Brarara.Syscont SYSCONT,
								   ref Brarara.Artrans ARTRANS,
								   ref Brarara.Armaster ARMASTER,
								   SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// Writes a debtor transaction for the full amount with updated and closed status.
			// Every path returns 0, and callers ignore the result.
			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.NsaAdjTransCl - LogPoint: 50000");
			int SUBRV;
			SUBRV = 0;

			ARTRANS.Clear();
			ARTRANS.Reread();

			ARTRANS.DEBTOR = ARMASTER.CODE;
			ARTRANS.BRANCH = ARMASTER.BRANCH;
			ARTRANS.CENTRAL_DEBTOR = ARMASTER.CENTRAL_DEBTOR;
			ARTRANS.CENTRAL_BRANCH = ARMASTER.CENTRAL_BRANCH;
			ARTRANS.TRAN_NO = sTranNo;
			ARTRANS.TYPE = sType;
			ARTRANS.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
			ARTRANS.NETT = nNett;
			// NETT, GROSS and STATE_AMOUNT all carry the same positive amount.
			ARTRANS.GROSS = nNett;
			ARTRANS.STATE_AMOUNT = nNett; // v5.8.1.1
			// The whole amount counts as applied, either as future apply or as paid, so nothing
			// stays outstanding.
			if (sysCalendarModule.CLNDR_DR_FUT)
			{
                ARTRANS.FUTURE_APPLY = nNett;
            }
			else
			{
				ARTRANS.AMOUNT_PAID = nNett;
			}
            ARTRANS.STATUS = 5; // UPDATED + CLOSED
			ARTRANS.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD; //PERIOD_DR
			ARTRANS.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR; //FIN_YEAR_DR
            // A future transaction is raised in the next period, wrapping at SYSCONT.PERIODS. For
            // example, period 12 of 12 becomes period 1 of the next year.
            if (sysCalendarModule.CLNDR_DR_FUT)
			{
                ARTRANS.AGE = -1;
				ARTRANS.PERIOD_RAISED = ARTRANS.PERIOD_RAISED + 1;
				if (ARTRANS.PERIOD_RAISED > SYSCONT.PERIODS)
				{
					ARTRANS.PERIOD_RAISED = 1;
					ARTRANS.YEAR_RAISED = ARTRANS.YEAR_RAISED + 1;
				}
            }
            ARTRANS.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE;
            ARTRANS.INVOICE_RATE = 1;

			ARTRANS.Save();

			// The new document is reported to the calendar only when calendar periods are in use.
			if (sysCalendarModule.IsCalendarPeriodBeingUsed())
			{
				sysCalendarModule.CLNDR_DOCUMENT_CREATED(sysCalendarModule.GetDrModuleCode(), ARMASTER.CODE, ARTRANS.TYPE, ARTRANS.TRAN_NO);
			}

			dataClass.logTrace.WriteInformation("ETUtilsAPI.NEXSAC.NsaAdjTransCl - LogPoint: 59999");
			return SUBRV;
		}
	}
}
