/*
 * Validates one imported sales order, then builds and saves its order header, reporting
 * client-data problems as rows in an errors table. CreateSoHeader looks up the debtor and fills
 * blank imported values from it, calls getDeliveryRun to pick a delivery run and possibly move the
 * delivery date, checks for order-number clashes and overwrite cases, and finally allocates a
 * number and writes SOHEADER. The methods share class-level state: the READ_* inputs, the
 * ARMASTER, SOHEADER and ARDELIV records, and flags such as ORDER_OK, FOUND, bAdjustDate and
 * TRANS_ALLOCATED, which one step sets and a later step reads. When the write fails,
 * TranUpdateException rolls back any open SQL transaction and records the error. An allocated
 * number is then given back or blocked before RecordUpdateException is thrown.
 * ReleaseOrderLineUpdateException does the same rollback and also marks the current order
 * inactive.
 */
using Brarara;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

namespace MidaLix
{
	public partial class ZALROTIX
	{
		/// <summary>
		/// Produces no return value. The outcome is left in fields, chiefly ORDER_OK, and client
		/// errors are appended to the dtErrors parameter, which here shadows the class field of the
		/// same name.
		/// </summary>
		internal void CreateSoHeader(DataTable dtErrors)
		{

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 50000");

            // Resets these flags so values from an earlier call do not carry into this order.
            WH_CHANGE = false;
			MANUAL_ALLOC = false;
			bBulkDisc = false;
			string sFieldValue = string.Empty;

            // Clearing first means Find on key 1 matches on CODE alone. The single FOUND result
            // then seeds both ORDER_OK and DEBTOR_OK.
            ARMASTER.Clear();
			ARMASTER.CODE = READ_DEBTOR;
			ARMASTER.Find(ref FOUND, EQ, 1);

			ORDER_OK = FOUND;
			DEBTOR_OK = FOUND;
			// The dataClass copy is cleared even when the debtor is missing, so it never keeps an
			// earlier debtor's values.
			dataClass.Clear_ARMASTER_Fields();
			if (DEBTOR_OK)
				dataClass.Populate_ARMASTER_Fields(ref ARMASTER);

			if (DEBTOR_OK)
			{
				// A blank imported charge type takes both the type and the rate from the debtor. A
				// supplied type keeps the imported rate.
				if (READ_DEL_CHARGE_TYPE.TrimEnd() == "")
				{
					READ_DEL_CHARGE_TYPE = ARMASTER.CHARGE_TYPE;
					READ_DEL_CHARGE_RATE = ARMASTER.RATE;
				}

				if (READ_CARRIER.TrimEnd() == "")
				{
					READ_CARRIER = ARMASTER.CARRIER;
				}

				// A supplied delivery run keeps the debtor's default drop sequence. Otherwise
				// getDeliveryRun picks the run and sequence from the debtor's weekday settings and
				// may set bAdjustDate.
				if (!READ_DELIVERY_RUN.TrimEnd().Equals(string.Empty))
				{
					iDropSeq = Convert.ToInt16(ARMASTER.DROP_SEQUENCE);
				}
				else
				{
					getDeliveryRun(READ_DEL_DATE);
				}
			}

			// An order number already in history fails the order and sets IN_HISTORY. With no
			// number supplied, neither flag is touched.
			if (!READ_ORDER_NO.Trim().Equals(string.Empty))
			{
				FOUND = ARHISHEA_Exists(READ_ORDER_NO);
				ORDER_OK = ORDER_OK && !FOUND;
				IN_HISTORY = FOUND;
			}

			// These fallbacks run in order: the header branch comes from the debtor, then the
			// sales branch comes from the debtor, then the detail branch copies the resolved sales
			// branch. The detail fallback must therefore stay after the sales-branch fallback.
			if (READ_BRANCH_HEADER.TrimEnd().Equals(string.Empty))
			{
				READ_BRANCH_HEADER = ARMASTER.BRANCH.TrimEnd();
			}

			if (READ_SALES_BRANCH_HEADER.TrimEnd().Equals(string.Empty))
			{
				READ_SALES_BRANCH_HEADER = ARMASTER.SALES_BRANCH.TrimEnd();
			}

			if (READ_BRANCH_DETAIL.TrimEnd().Equals(string.Empty))
			{
				READ_BRANCH_DETAIL = READ_SALES_BRANCH_HEADER;
			}

			// Loads the sales branch so that sysbrnch_DEFAULT_WAREHSE below belongs to it.
			FOUND = dataClass.SYSBRNCH_FIND(READ_SALES_BRANCH_HEADER);

			// Warehouse priority is the imported warehouse, then the branch default, then
			// DEF_WAREHOUSE. USE_DEF_WH holds whatever value it had before this call; it is
			// recomputed further down only when the order passes.
			if (MULTI_WAREHOUSE)
			{
				if (INC_WAREHOUSE)
					LINE_WAREHOUSE = READ_WAREHOUSE;
				else if (USE_DEF_WH)
					LINE_WAREHOUSE = dataClass.sysbrnch_DEFAULT_WAREHSE;
				else
					LINE_WAREHOUSE = DEF_WAREHOUSE;

				// An unknown warehouse sets WH_ERROR and fails the order, without raising an
				// earlier failure back to OK.
				FOUND = dataClass.SAWHOUSE_FIND(LINE_WAREHOUSE);
				WH_ERROR = !FOUND;
				if (ORDER_OK) ORDER_OK = FOUND;
			}
			else
			{
				LINE_WAREHOUSE = string.Empty;
			}

			DONE_BEFORE = false;
			CAN_CANCEL = true;

			// With an order number, an existing non-9 order under OVERWRITE_SO goes to
			// CheckToCancelOrder. A status-9 order under overwrite stores its status in
			// CANCEL_ERROR_STATUS. Without overwrite, an existing order fails with SOIMP305.
			if (ORDER_OK)
			{
				if (READ_ORDER_NO.TrimEnd() != "")
				{
					SOHEADER.Clear();
					SOHEADER.ORDER_NO = READ_ORDER_NO;
					SOHEADER.Find(ref FOUND, EQ, 2);
					if (FOUND)
					{
						if (!SOHEADER.STATUS.Equals(9) && OVERWRITE_SO)
						{
							// NEW REQUIREMENT - if its ok to CANCEL THEN CANCEL - ELSE ERROR
							CheckToCancelOrder();
						}
						else
						{
							if (!OVERWRITE_SO)
							{
								// The message quotes the first HEADER row's ORDER_NO from
								// importDataSet, upper-cased, rather than READ_ORDER_NO.
								AddError(ref dtErrors, "SOIMP305", "Client data error", "Order No '" + importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().ToUpper().Trim() + "' already exists", "E");
								ORDER_OK = false;
							}
							else
							{
                                CANCEL_ERROR_STATUS = Convert.ToInt32(SOHEADER.STATUS);
							}
						}
					}
					else
					{
						// SOIMP306 is recorded here but ORDER_OK is left unchanged.
						if (OVERWRITE_SO)
						{
							AddError(ref dtErrors, "SOIMP306", "Client data error", "Must supply a valid Order Number if overwriting an order", "E");
						}
					}
				}

				else
				{
					if (OVERWRITE_SO)
					{
						AddError(ref dtErrors, "SOIMP306", "Client data error", "Must supply a valid Order Number if overwriting an order", "E");
					}

					// THIS SECTION HANDLES LOCATING EXISTING ORDER TO BE OVERWRITTEN
					if (OVERWRITE_SO)
					{
						// Searches on key 4 by debtor and customer order. Each hit is rechecked
						// against both values, because the GT search can land on a record
						// belonging to another debtor or purchase order.
						SOHEADER.Clear();
						SOHEADER.DEBTOR = READ_DEBTOR.TrimEnd();
						SOHEADER.CUST_ORDER = GENERATED_PO_NO.TrimEnd();
						ORDER_FOUND = false;
						SOHEADER.Find(ref FOUND, GT, 4);
						// CONFIRM WORK - FOUND MUST BE TRUE AND KEY FIELDS CORRECT
						if (FOUND) FOUND = (SOHEADER.CUST_ORDER.TrimEnd() == GENERATED_PO_NO.TrimEnd());
						if (FOUND) FOUND = (SOHEADER.DEBTOR.TrimEnd() == READ_DEBTOR.TrimEnd());

						ORDER_OK = !FOUND;  // if found order can be cancelled else error

						// TRAWL FOR 'GETTABLE' ORDER - WHICH IS ONE THAT ISN'T aleady cancelled - USES CUST ORDER AND DEBTOR FOR KEY
						while (FOUND && !ORDER_FOUND)
						{
							ORDER_FOUND = (!SOHEADER.STATUS.Equals(9));
							if (!ORDER_FOUND)
							{
								SOHEADER.Find(ref FOUND, GT, 4);
								if (FOUND) FOUND = (SOHEADER.CUST_ORDER.TrimEnd() == GENERATED_PO_NO.TrimEnd());
								if (FOUND) FOUND = (SOHEADER.DEBTOR.TrimEnd() == READ_DEBTOR.TrimEnd());
							}
						}
						// Replaces the value assigned before the loop: the order fails only when a
						// non-9 match was found.
						ORDER_OK = !ORDER_FOUND;

						// IF THE ORDER BEING REPLACED IS FOR ANOTHER WAREHOUSE AND THAT IS DIFFERENT FROM THE WAREHOUSE OF THE ORDER IN THE COMING ORDER THEN STOP
						if (INC_WAREHOUSE && FOUND && ORDER_OK)
						{
							ORDER_OK = !WH_DIFF;
						}

						// A matched order is passed to CheckToCancelOrder.
						if (!ORDER_OK)
						{
							//  THIS IS WHERE I CANCEL THE ORDER THAT IS FOUND AND THERE IF FOUND AND ORDER NOT OK
							CheckToCancelOrder();
						}
					}
				}
			}
            // ORDERS_PROCESSED counts only orders that passed validation. USE_DEF_WH is recomputed
            // from the sales branch existing and, for multi-warehouse imports without a supplied
            // warehouse, from the branch default warehouse existing.
            if (ORDER_OK)
            {
                ORDERS_PROCESSED++;
                FOUND = dataClass.SYSBRNCH_FIND(READ_SALES_BRANCH_HEADER);
                USE_DEF_WH = FOUND;
                if (MULTI_WAREHOUSE && USE_DEF_WH && !INC_WAREHOUSE)
                {
                    FOUND = dataClass.SAWHOUSE_FIND(dataClass.sysbrnch_DEFAULT_WAREHSE);
                    USE_DEF_WH = FOUND;
                }
            }

            // DELIVERY_ADDRESS_TYPE "Y" selects the ARDELIV record numbered
            // READ_DEL_ADDRESS_CODE_INT, "S" selects the imported address, and any other value
            // selects the debtor master address. A failed ARDELIV lookup sets ADDRESS_ERROR and
            // falls back to the master address.
            ADDRESS_ERROR = false;
            // Where theres an ARDELIV - ALWAYS USE ARDELIV
            USE_ARDELIV = (DELIVERY_ADDRESS_TYPE == "Y");
            USE_SUPPLIED_ADDRESS = (DELIVERY_ADDRESS_TYPE == "S");
            if (ORDER_OK && USE_ARDELIV)
            {
                ARDELIV.Clear();
                ARDELIV.DEBTOR_CODE = ARMASTER.CODE.TrimEnd();
                ARDELIV.NUMBER = READ_DEL_ADDRESS_CODE_INT;
                ARDELIV.Find(ref FOUND, EQ, 1);
                USE_ARDELIV = FOUND;
                ADDRESS_ERROR = !FOUND;
            }


            // Runs even for failed orders. It loads dataClass.arsales_CODE and arsales_COMMISSION,
            // which the header copies later.
            if (READ_SALESMAN.Trim().Equals(string.Empty))
				FOUND = dataClass.ARSALES_FIND(ARMASTER.SALESMAN.TrimEnd());
			else
				FOUND = dataClass.ARSALES_FIND(READ_SALESMAN.TrimEnd());

            if (ORDER_OK)
			{
				// Any exception in this block is handled by the catch below, which rolls back and
				// gives back or blocks an allocated number.
				try
				{
					// The tax API is primed with the debtor and the sales branch here, before
					// WriteTaxHeaderData_CL near the save.
					PriceDiscTaxAPI.ClearArmasterFieldsValue();
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 10000");

                    PriceDiscTaxAPI.GetArmaster(READ_DEBTOR.TrimEnd());
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 10001");

                    PriceDiscTaxAPI.InitTaxHeaderData("C", READ_SALES_BRANCH_HEADER);
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 10002");

                    // A supplied number is reused as given. TRANS_ALLOCATED stays false, so a
                    // failure never tries to return it.
                    if (!READ_ORDER_NO.TrimEnd().Equals(string.Empty))
					{
						// CANCELLED ORDER NO to be used for INSERT
						TRANS_ALLOCATED = false;
						sOrderNumber = READ_ORDER_NO.TrimEnd();
						dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - ORDER NO READ: " + sOrderNumber + " - LogPoint: 50001");

					}
					else
					{
						// NEW ORDER NUMBER TO ALLOCATE
						TRANS_ALLOCATED = false;
						// "N" selects per-branch numbering, keyed by the sales branch when
						// bCyretro is set and by the header branch otherwise. TRANS_ALLOCATED
						// becomes true only after a number is obtained.
						if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N"))
						{
							sOrderNumber = TranNUM.IncBrnchNum("SALES_NO", (bCyretro ? READ_SALES_BRANCH_HEADER : READ_BRANCH_HEADER), READ_SALES_BRANCH_HEADER, "");
                            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - BRNCH ORD NO ALLOC: " + sOrderNumber + " - LogPoint: 50002");

                        }
						else
						{
							sOrderNumber = TranNUM.IncSysNum("SALES_NO");
                            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - SYS ORD NO ALLOC: " + sOrderNumber + " - LogPoint: 50003");

                        }
						TRANS_ALLOCATED = true;
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 10003");

                    }
					// The record buffer is reset before every field is filled, so nothing from the
					// lookups above leaks into the new header.
					SOHEADER.Clear();
					SOHEADER.Reread();
					SOHEADER.ORDER_NO = sOrderNumber;
					SOHEADER.DEBTOR = READ_DEBTOR.TrimEnd();
					SOHEADER.CARRIER_CODE = READ_CARRIER.TrimEnd();
					SOHEADER.DELIVERY_RUN = READ_DELIVERY_RUN.TrimEnd();
					SOHEADER.DROP_SEQ = iDropSeq;

					SOHEADER.CHARGE_TYPE = READ_DEL_CHARGE_TYPE.TrimEnd();
					SOHEADER.CHARGE_RATE = READ_DEL_CHARGE_RATE;

					// FORWARD_ORDER overrides the imported status with 2.
					SOHEADER.STATUS = READ_HEADER_STATUS; // THIS IS OK HAVE IMPORT SPECIFIC STATUS GET FROM CLIENT APP
					SOHEADER.BRANCH = READ_BRANCH_HEADER;

					if (FORWARD_ORDER)
						SOHEADER.STATUS = 2;
					SOHEADER.SALES_BRANCH = READ_SALES_BRANCH_HEADER;

					if (READ_CONTACT.Trim().Equals(string.Empty))
						SOHEADER.CONTACT = ARMASTER.CONTACT1.TrimEnd();
					else
						SOHEADER.CONTACT = READ_CONTACT.TrimEnd();

					SOHEADER.JOB_NO = READ_JOB_NO.TrimEnd();


					// ARDELIV values are copied without length cuts.
					if (USE_ARDELIV)
					{
						SOHEADER.DEL_NAME = ARDELIV.NAME;
						SOHEADER.DEL_ADDRESS1 = ARDELIV.ADDRESS1;
						SOHEADER.DEL_ADDRESS2 = ARDELIV.ADDRESS2;
						SOHEADER.DEL_ADDRESS3 = ARDELIV.ADDRESS3;
						SOHEADER.DEL_SUBURB = ARDELIV.SUBURB;
						SOHEADER.DEL_POST_CODE = ARDELIV.POST_CODE;
						SOHEADER.DEL_COUNTRY = ARDELIV.COUNTRY;
						SOHEADER.DEL_INST1 = ARDELIV.DELIVERY_INST1;
						SOHEADER.DEL_INST2 = ARDELIV.DELIVERY_INST2;
					}
					// Debtor master address: each field is trimmed and cut to the column's
					// MaxLength. For example, a 45-character name against a MaxLength of 40 keeps
					// its first 40 characters. Non-empty imported delivery instructions take
					// precedence over COMMENT1 and COMMENT2. The empty test does not trim, so an
					// all-space value counts as supplied and is saved as empty.
					if (!USE_ARDELIV && !USE_SUPPLIED_ADDRESS)
					{
						sFieldValue = ARMASTER.DEL_NAME.TrimEnd();
						if (sFieldValue.Length > SOHEADER.MaxLength("DEL_NAME"))
						{
							sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_NAME"));
						}
						SOHEADER.DEL_NAME = sFieldValue;

						sFieldValue = ARMASTER.DEL_ADDRESS1.TrimEnd();
						if (sFieldValue.Length > SOHEADER.MaxLength("DEL_ADDRESS1"))
						{
							sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_ADDRESS1"));
						}
						SOHEADER.DEL_ADDRESS1 = sFieldValue;

						sFieldValue = ARMASTER.DEL_ADDRESS2.TrimEnd();
						if (sFieldValue.Length > SOHEADER.MaxLength("DEL_ADDRESS2"))
						{
							sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_ADDRESS2"));
						}
						SOHEADER.DEL_ADDRESS2 = sFieldValue;

						sFieldValue = ARMASTER.DEL_ADDRESS3.TrimEnd();
						if (sFieldValue.Length > SOHEADER.MaxLength("DEL_ADDRESS3"))
						{
							sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_ADDRESS3"));
						}
						SOHEADER.DEL_ADDRESS3 = sFieldValue;

						sFieldValue = ARMASTER.DEL_SUBURB.TrimEnd();
						if (sFieldValue.Length > SOHEADER.MaxLength("DEL_SUBURB"))
						{
							sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_SUBURB"));
						}
						SOHEADER.DEL_SUBURB = sFieldValue;

						sFieldValue = ARMASTER.DEL_POST_CODE.TrimEnd();
						if (sFieldValue.Length > SOHEADER.MaxLength("DEL_POST_CODE"))
						{
							sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_POST_CODE"));
						}
						SOHEADER.DEL_POST_CODE = sFieldValue;

						sFieldValue = ARMASTER.DEL_COUNTRY.TrimEnd();
						if (sFieldValue.Length > SOHEADER.MaxLength("DEL_COUNTRY"))
						{
							sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_COUNTRY"));
						}
						SOHEADER.DEL_COUNTRY = sFieldValue;

						if (READ_DEL_INST1.Equals(string.Empty))
						{
							sFieldValue = ARMASTER.COMMENT1.TrimEnd();
							if (sFieldValue.Length > SOHEADER.MaxLength("DEL_INST1"))
							{
								sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_INST1"));
							}
							SOHEADER.DEL_INST1 = sFieldValue;
						}
						else
						{
							// The length is checked after TrimEnd, so trailing spaces alone do not
							// trigger the cut. The result still fits the column.
							if (READ_DEL_INST1.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST1"))
							{
								SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST1"));
							}
							else
								SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd();
						}

						if (READ_DEL_INST2.Equals(string.Empty))
						{
							sFieldValue = ARMASTER.COMMENT2.TrimEnd();
							if (sFieldValue.Length > SOHEADER.MaxLength("DEL_INST2"))
							{
								sFieldValue = sFieldValue.Substring(0, SOHEADER.MaxLength("DEL_INST2"));
							}
							SOHEADER.DEL_INST2 = sFieldValue;
						}
						else
						{
							if (READ_DEL_INST2.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST2"))
							{
								SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST2"));
							}
							else
								SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd();
						}
					}
					// Imported address: every field is trimmed and cut to its column length.
					if (!USE_ARDELIV && USE_SUPPLIED_ADDRESS)
					{
						if (READ_DEL_NAME.TrimEnd().Length > SOHEADER.MaxLength("DEL_NAME"))
						{
							SOHEADER.DEL_NAME = READ_DEL_NAME.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_NAME"));
						}
						else
							SOHEADER.DEL_NAME = READ_DEL_NAME.TrimEnd();

						if (READ_DEL_ADDRESS1.TrimEnd().Length > SOHEADER.MaxLength("DEL_ADDRESS1"))
						{
							SOHEADER.DEL_ADDRESS1 = READ_DEL_ADDRESS1.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_ADDRESS1"));
						}
						else
							SOHEADER.DEL_ADDRESS1 = READ_DEL_ADDRESS1.TrimEnd();

						if (READ_DEL_ADDRESS2.TrimEnd().Length > SOHEADER.MaxLength("DEL_ADDRESS2"))
						{
							SOHEADER.DEL_ADDRESS2 = READ_DEL_ADDRESS2.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_ADDRESS2"));
						}
						else
							SOHEADER.DEL_ADDRESS2 = READ_DEL_ADDRESS2.TrimEnd();

						if (READ_DEL_ADDRESS3.TrimEnd().Length > SOHEADER.MaxLength("DEL_ADDRESS3"))
						{
							SOHEADER.DEL_ADDRESS3 = READ_DEL_ADDRESS3.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_ADDRESS3"));
						}
						else
							SOHEADER.DEL_ADDRESS3 = READ_DEL_ADDRESS3.TrimEnd();

						if (READ_DEL_SUBURB.TrimEnd().Length > SOHEADER.MaxLength("DEL_SUBURB"))
						{
							SOHEADER.DEL_SUBURB = READ_DEL_SUBURB.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_SUBURB"));
						}
						else
							SOHEADER.DEL_SUBURB = READ_DEL_SUBURB.TrimEnd();

						if (READ_DEL_POST_CODE.TrimEnd().Length > SOHEADER.MaxLength("DEL_POST_CODE"))
						{
							SOHEADER.DEL_POST_CODE = READ_DEL_POST_CODE.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_POST_CODE"));
						}
						else
							SOHEADER.DEL_POST_CODE = READ_DEL_POST_CODE.TrimEnd();

						if (READ_DEL_COUNTRY.TrimEnd().Length > SOHEADER.MaxLength("DEL_COUNTRY"))
						{
							SOHEADER.DEL_COUNTRY = READ_DEL_COUNTRY.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_COUNTRY"));
						}
						else
							SOHEADER.DEL_COUNTRY = READ_DEL_COUNTRY.TrimEnd();

						if (READ_DEL_INST1.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST1"))
						{
							SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST1"));
						}
						else
							SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd();

						if (READ_DEL_INST2.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST2"))
						{
							SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST2"));
						}
						else
							SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd();
					}
					SOHEADER.SALESMAN = dataClass.arsales_CODE;

					SOHEADER.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE.TrimEnd();
					SOHEADER.PRICE_CODE = ARMASTER.PRICE_CODE;
					SOHEADER.DATE_RAISED = ORDER_DATE;
					SOHEADER.PERIOD_RAISED = SYSCONT.SA_PERIOD;
					SOHEADER.YEAR_RAISED = SYSCONT.SA_FIN_YEAR;
					// bAdjustDate is true when getDeliveryRun found a weekday run, in which case
					// the moved date is used.
					if (bAdjustDate)
						SOHEADER.DEL_DATE = dtTmeAdjustedDeliveryDate.Date;
					else
						SOHEADER.DEL_DATE = READ_DEL_DATE;
					SOHEADER.DISC_PERCENT = ARMASTER.DISCOUNT;
					SOHEADER.HELD = ARMASTER.HOLD;
					// A blank debtor hold flag defaults to "N".
					if (SOHEADER.HELD.TrimEnd() == "")
						SOHEADER.HELD = "N";
					SOHEADER.DIRECT = SYSCONT.SO_DIRECT;
					SOHEADER.ALLOW_PARTIAL = ARMASTER.ALLOW_PARTIAL;
					if (MULTI_WAREHOUSE)
					{
						SOHEADER.WAREHOUSE = LINE_WAREHOUSE;
					}

					SOHEADER.COMMISSION = dataClass.arsales_COMMISSION;
					SOHEADER.DEPARTMENT = ARMASTER.DEPARTMENT;
					SOHEADER.CARRIER_CODE = READ_CARRIER.TrimEnd();
					// SYSEXCHN is re-read only when its loaded code differs from the debtor's, so
					// consecutive orders in one currency reuse the loaded record.
					if (SYSEXCHN.CODE != ARMASTER.EXCHANGE_CODE.TrimEnd())
					{
						SYSEXCHN.Clear();
						SYSEXCHN.CODE = ARMASTER.EXCHANGE_CODE.TrimEnd();
						SYSEXCHN.Find(ref FOUND, EQ, 1);
					}
					SOHEADER.EXCHANGE_CODE = SYSEXCHN.CODE.TrimEnd();
					// Sell-rate columns sit three ordinals apart, starting at
					// sysexchn_SELL_RATE1_Ord. For example, EXCHANGE_TYPE 2 gives FIELDINDEX 3,
					// which reads ordinal SELL_RATE1_Ord + 3.
					FIELDINDEX = ((ARMASTER.EXCHANGE_TYPE - 1) * 3);
					SOHEADER.EXCHANGE_RATE = Convert.ToDecimal(SYSEXCHN[sysexchn_SELL_RATE1_Ord + (int)FIELDINDEX]);
					SOHEADER.TRADING_TERMS = ARMASTER.TRADING_TERMS.TrimEnd();
					SOHEADER.CUST_ORDER = GENERATED_PO_NO.TrimEnd();
					SOHEADER.ACTIVE = "Y";

					// Ordinal returns -1 when the column is absent, so these optional columns are
					// written only where the table has them.
					if (!SOHEADER.Ordinal("SUPPLIER_ID").Equals(-1))
						SOHEADER[SOHEADER.Ordinal("SUPPLIER_ID")] = READ_SUPPLIER_ID;
					if (!SOHEADER.Ordinal("EDI_ORDER").Equals(-1))
						SOHEADER[SOHEADER.Ordinal("EDI_ORDER")] = READ_EDI_ORDER;

					SOHEADER.SPARE_NUM_1 = READ_HEADER_SPARE_NUM_1;
					SOHEADER.SPARE_NUM_2 = READ_HEADER_SPARE_NUM_2;
					SOHEADER.SPARE_NUM_3 = READ_HEADER_SPARE_NUM_3;
					SOHEADER.SPARE_NUM_4 = READ_HEADER_SPARE_NUM_4;
					SOHEADER.SPARE_NUM_5 = READ_HEADER_SPARE_NUM_5;
					SOHEADER.SPARE_NUM_6 = READ_WEBORDERID;
					SOHEADER.SPARE_DATE_1 = READ_HEADER_SPARE_DATE_1;
					SOHEADER.SPARE_STR = READ_HEADER_SPARE_STR;
					SOHEADER.OPERATOR = "WEBIMPORT";

					SOHEADER.CREATED_BY = "WEBIMPORT";
					SOHEADER.EDIT_STATUS = (decimal)11.00;

					// Tax header fields must be written into SOHEADER before Save so that they are
					// stored with it.
					PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", SOHEADER, PriceDiscTaxAPI.SoheaderTaxFields(SOHEADER));
					SOHEADER.Save();
					SOHEADER.Unlock();

					// reset flag so that we don't cancel the allocated order number
					TRANS_ALLOCATED = false;
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 10004");

                }

                catch (Exception excp)
				{
                    // Rollback goes through TranUpdateException with bTerminate false, so cleanup
                    // can continue. The caller finally sees RecordUpdateException, not the
                    // original exception.
                    dataClass.logTrace.WriteException(excp);

                    TranUpdateException("ZALROTIX.CreateSoHeader:Ex: " + excp.Message.ToString(), false);

					if (TRANS_ALLOCATED)
					{
						// A NEW ORDER NUMNER WAS ALLOCATED
						bool bDec = false;
						try
						{
							// Gives back the number through the same numbering scheme that issued
							// it. A failure here is logged and leaves bDec false, so the number is
							// then blocked instead.
							if (SYSCONT.SYSTEM_WIDE_NOS == "N")
							{
								bDec = TranNUM.DecBrnchNum("SALES_NO", READ_SALES_BRANCH_HEADER, sOrderNumber);
							}
							else
							{
								bDec = TranNUM.DecSysNum("SALES_NO", Convert.ToInt32(sOrderNumber));
							}
						}
						catch (Exception excp2)
						{
							dataClass.logTrace.WriteException(excp2);
							TranUpdateException("ZALROTIX.CreateSoHeader2:Ex: " + excp2.Message.ToString(), false);
						}
						TRANS_ALLOCATED = false;
						// When the number could not be given back, it is blocked. An existing row
						// is rewritten with fixed values through parameterised SQL; otherwise a
						// minimal inactive row with status 6 is saved under that number.
						if (!bDec)
						{
							// CONFIRM an order was not created
							if (SOHEADER_FIND(sOrderNumber))
							{
								// THEN UPDATE ORDER  AS CANCELLED AND Debtor = zzzzzzz ETC.
								SYSVARS.Clear();
								SYSVARS.Reread();
								sSQLUpdate.Length = 0;
								sSQLUpdate.Append("UPDATE SOHEADER SET [DEBTOR] = 'zzzzzzzzzz', [DEL_NAME] = 'CANCELLED BY WEBIMPORT', [DATE_RAISED] = @Param1, ");
								sSQLUpdate.Append("[DATE_REL_CAN] = @Param2, [STATUS] = 6, [ACTIVE] = 'N', [OPERATOR] = 'WEBIMPORT' WHERE [ORDER_NO] = @Param3");
								dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), DateTime.Now.Date, DateTime.Now.Date, sOrderNumber);
								SYSVARS.Unlock();
							}
							else
							{
								// JUST create a cancelled order to effectively block the order number
								SOHEADER.Clear();
								SOHEADER.Reread();
								SOHEADER.ORDER_NO = sOrderNumber;
								SOHEADER.DEBTOR = "zzzzzzzzzz";
								SOHEADER.DEL_NAME = "CANCELLED BY WEBIMPORT";
								SOHEADER.DATE_RAISED = DateTime.Now.Date;
								SOHEADER.DATE_REL_CAN = DateTime.Now.Date;
								SOHEADER.STATUS = 6;
								SOHEADER.CREATED_BY = "WEBIMPORT";
								SOHEADER.OPERATOR = "WEBIMPORT";
								SOHEADER.ACTIVE = "N";
								SOHEADER.Save();
								SOHEADER.Unlock();
							}
						}
					}
					throw new RecordUpdateException();
				}
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 59999");

            }
        }

		/// <summary>
		/// Weekdays are numbered 1 (Monday) to 7 (Sunday), and the debtor's run and drop-sequence
		/// field n is read as ordinal RUN1/SEQUENCE1 + n - 1. The search walks forward from the
		/// delivery weekday to the first non-blank run, counting days. Example: a Friday date with
		/// blank Friday and Saturday runs and a Sunday run gives iDaysAdded 2 and a Sunday date. If
		/// all seven are blank, the defaults set first remain and the date is unchanged.
		/// </summary>
		internal void getDeliveryRun(DateTime dtTmeDeliveryDate)
		{
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.getDeliveryRun - LogPoint: 50000");
            bAdjustDate = false;

			READ_DELIVERY_RUN = ARMASTER.DELIVERY_RUN;
			iDropSeq = Convert.ToInt16(ARMASTER.DROP_SEQUENCE);

			int weekday = (int)(dtTmeDeliveryDate.DayOfWeek);
			if (weekday.Equals(0)) weekday = 7;

			int iLocalDow = weekday;
			int iDaysAdded = 0;
			dtTmeAdjustedDeliveryDate = dtTmeDeliveryDate;
			string sFieldValue = string.Empty;

			while (true)
			{
				sFieldValue = Convert.ToString(ARMASTER[armaster_DELIVERY_RUN1_Ord + (iLocalDow - 1)]);
				if (sFieldValue.Trim() != string.Empty)
				{
					READ_DELIVERY_RUN = sFieldValue;
					iDropSeq = Convert.ToInt16(ARMASTER[armaster_DROP_SEQUENCE1_Ord + (iLocalDow - 1)]);
					bAdjustDate = true;
					break;
				}
				iDaysAdded++;
				iLocalDow++;
				if (iLocalDow.Equals(8)) iLocalDow = 1;
				// Stops after one full cycle, once the walk returns to the starting weekday.
				if (iLocalDow.Equals(weekday))
				{
					break;
				}
			}
			if (bAdjustDate)
			{
				// .Date drops any time part from the moved date.
				dtTmeAdjustedDeliveryDate = dtTmeDeliveryDate.AddDays(iDaysAdded).Date;
			}

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.getDeliveryRun - LogPoint: 59999");

        }

        /// <summary>
        /// Single-argument overload: always terminates by throwing RecordUpdateException.
        /// </summary>
        internal void TranUpdateException(string sException)
		{
			TranUpdateException(sException, true);
		}

		/// <summary>
		/// Rolls back only when a transaction is open. A rollback failure is recorded as SOIMP891
		/// without stopping. A non-empty message becomes SOIMP890. Both errors go to the
		/// class-level dtErrors.
		/// </summary>
		internal void TranUpdateException(string sException, bool bTerminate)
		{
			if (dataClass.sqlInterface.inSqlTransaction)
			{
				try
				{
					dataClass.sqlInterface.SqlRollBack();
				}
				catch (Exception TranErr)
				{
                    dataClass.logTrace.WriteException(TranErr);

                    AddError(ref dtErrors, "SOIMP891", "System Error", "Rollback Exception Type: " + TranErr.GetType()?.ToString()
						+ " Message: " + TranErr.Message, "I");
				}
			}
			if (sException != "")
			{
				AddError(ref dtErrors, "SOIMP890", "System Error", sException, "I");
			}
			if (bTerminate)
			{
				throw new RecordUpdateException();
			}
		}

		/// <summary>
		/// Same rollback handling, with codes SOIMP893 and SOIMP892. It then marks the current
		/// order inactive, so the order cannot be released even if the rollback failed.
		/// </summary>
		internal void ReleaseOrderLineUpdateException(string sException, bool bTerminate)
		{
			if (dataClass.sqlInterface.inSqlTransaction)
			{
				try
				{
					dataClass.sqlInterface.SqlRollBack();
				}
				catch (Exception TranErr)
				{
                    dataClass.logTrace.WriteException(TranErr);

                    AddError(ref dtErrors, "SOIMP893", "System Error", "Rollback Exception Type: " + TranErr.GetType()?.ToString()
						+ " Message: " + TranErr.Message, "I");
				}
			}
			if (sException != "")
			{
				AddError(ref dtErrors, "SOIMP892", "System Error", sException, "I");
			}

			// Guarantee that this order (at least) cannot be released
			try
			{
				// As per notes ZALROTIX.WriteSOHeader this order needs to be cancelled but we don't know if SOHEADER is Locked - so we do this as raw Sql
				SqlParameter[] p =
				{
					new SqlParameter("@Param" , SqlDbType.VarChar, 10)
					};
				// Takes the order number from the SOHEADER buffer. Only a row that is still active
				// is changed, and a failure of this update is only logged.
				p[0].Value = SOHEADER.ORDER_NO;
				string sSql = "UPDATE SOHEADER SET [ACTIVE] = 'N' WHERE [ORDER_NO] = @Param AND [ACTIVE] = 'Y'";
				dataClass.ExecuteNonQueryNoTA(sSql, p);
			}
			catch (Exception Ex)
			{
                dataClass.logTrace.WriteException(Ex);
            }


			if (bTerminate)
			{
				throw new RecordUpdateException();
			}
		}
	}

}
