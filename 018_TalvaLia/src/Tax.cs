/*
 * Loads up to six configured taxes into an in-memory table, validates them and works out an order
 * in which cumulative taxes can be computed. It then uses that setup to default, calculate,
 * back-calculate and store per-line and per-document tax figures. smtInitialise must run after
 * Initialise has supplied the data layer, because every other routine reads taxTable and the
 * record buffers exposed through _data. Line work flows through shared static rows: taxHeaderData
 * holds document figures, taxDetailDef1 holds per-tax line defaults, and taxDetailData holds the
 * line being worked on, each with slots suffixed 1 to 6 by tax index. Routines that call
 * smtGetTaxType bracket their work with sstArgAlloc and sstArgFree, so that nested calls each get
 * their own taxType row.
 */
using System;
using System.Data;
using System.Collections;

using Brarara;

namespace TalvaLia
{
	/// <summary>
	/// The tables and lookups of a transfer data layer that Tax works on. TalvaLia's and
	/// GalriZa's ETDataLayer both hand themselves to Tax.Initialise.
	/// </summary>
	internal interface ITaxDataLayer
	{
		/// <summary>
		/// Tax uses each table property as a single current-record buffer: a Find_ call or direct
		/// key assignment loads it, and its fields are then read, changed, saved or deleted in
		/// place.
		/// </summary>
		Apglint apglint { get; }
		ApmasterEx apmaster { get; }
		AptransEx aptrans { get; }
		Ardetail ardetail { get; }
		Arhisdet arhisdet { get; }
		ArmasterEx armaster { get; }
		Artrans artrans { get; }
		Saaltsup saaltsup { get; }
		SamasterEx samaster { get; }
		Sodetail sodetail { get; }
		Soheader soheader { get; }
		Syscont syscont { get; }
		Sysdttax sysdttax { get; }
		SysistaxEx sysistax { get; }
		Systaxt systaxt { get; }
		SystrateEx systrate { get; }
		/// <summary>
		/// Tax never tests the bool these lookups return. After each call it checks RECNUM on the
		/// matching buffer and treats a value above zero as a record found.
		/// </summary>
		bool Find_Systaxt(decimal nIndexNo);
		bool Find_Sysistax(string sType, string sCode);
		bool Find_Sysdttax(string sTranType, string sCode, decimal nLine, decimal nTaxIndexNo);
		bool Find_Systrate(decimal nIndexNo, string sStateID, string sSuffix);
	}

	/// <summary>
	/// All state is static, so one set of tax tables and one current header and line are shared by
	/// every caller in the process.
	/// </summary>
	internal class Tax
	{
		/// <summary>
		/// Set only by Initialise. smtInitialise, readTax and every sct routine dereference it, so
		/// Initialise has to run first.
		/// </summary>
		internal static ITaxDataLayer _data;
		
		//TaxProcs_INIT
		private static bool FOUND = false;
		/// <summary>
		/// One row per configured tax index, keyed by indexNo and taxID. validateAllCumulativeOn
		/// adds the parsed cumulativeCnt, cumulativeIdx1 to cumulativeIdx6 and calcOrder values,
		/// which the later calculations read back.
		/// </summary>
		internal static DataTable taxTable = new DataTable();
		/// <summary>
		/// Backing table for taxType rows, which are allocated and released as a stack through
		/// sstArgAlloc and sstArgFree.
		/// </summary>
		internal static DataTable dtTaxType;
		/// <summary>
		/// Collects the messages for the current smtInitialise call and is cleared at the start of
		/// each call.
		/// </summary>
		private static ArrayList errorsList = new ArrayList();
		/// <summary>
		/// Records whether the load and all checks passed. readTax, validateTax and the validate
		/// helpers clear it on their own errors.
		/// </summary>
		private static bool initialisedOK = false;
		/// <summary>
		/// Stops smtInitialise from loading twice. It is reset only when an exception aborts the
		/// load.
		/// </summary>
		private static bool initialiseDone = false;
		/// <summary>
		/// Current row of dtTaxType, which smtGetTaxType overwrites. It stays null until
		/// sstArgAlloc points it at a row, and sstArgFree moves it back to the row that was current
		/// before.
		/// </summary>
		internal static DataRow taxType;
		internal static DataTable dttaxHeaderData;
		internal static DataTable dttaxDetailData;
		internal static DataTable dttaxDetailDef1;
		/// <summary>
		/// These three rows are read and written throughout but never assigned in this class, so a
		/// caller must point them at rows of the matching tables before any sct routine runs.
		/// </summary>
		internal static DataRow taxDetailData;
		internal static DataRow taxHeaderData;
		internal static DataRow taxDetailDef1;
		//TaxProcs_INIT

		//TaxProcs_MAIN FUNCTIONS
		internal static void Initialise<T>(ref T ETDataLayer) where T : ITaxDataLayer
		{
			// Only stores the layer. No tables are read until smtInitialise.
			_data = ETDataLayer;
		}

		/// <summary>
		/// Builds and validates the tax setup once and returns the collected messages, or null when
		/// there are none. A later call clears errorsList, skips the load because initialiseDone is
		/// set, and so returns null even if the first load failed validation. Only an exception
		/// resets initialiseDone, so that the next call retries from scratch.
		/// </summary>
		internal static string[] smtInitialise()
		{
			//only initialise once
			errorsList.Clear();
			if (!initialiseDone) {
				try {
					initialisedOK = false;
					initialiseDone = true;
					// The Recnum column is added only when the created table lacks one. It numbers
					// rows in insertion order, which smtGetTaxOrders uses to break ties between
					// taxes that share a calcOrder.
					taxTable = Tables.CreateTaxTableTable();
					if (!(taxTable.Columns.Contains("Recnum"))) {
						taxTable.Columns.Add("Recnum", System.Type.GetType("System.Int32"));
						taxTable.Columns["Recnum"].AutoIncrement = true;
						taxTable.Columns["Recnum"].AutoIncrementSeed = 1;
						taxTable.Columns["Recnum"].AutoIncrementStep = 1;
						taxTable.Columns["Recnum"].ReadOnly = true;
						taxTable.AcceptChanges();
					}
					dttaxHeaderData = Tables.CreateTaxHeaderDataTable();
					dttaxDetailData = Tables.CreateTaxDetailDataTable();
					dttaxDetailDef1 = Tables.CreateTaxDetailDef1Table();
					dtTaxType = Tables.CreateTaxTypeTable();
					// Set to true before the loop so that readTax and the validators can each
					// clear it. The loop keeps going after a failure, so every tax's problems are
					// reported in one pass.
					initialisedOK = true;

					int idx;
					// Indexes 1 to 6 are the only tax slots. Each is read from systaxt and then
					// checked, so validateTax sees only the row readTax has just stored.
					for (idx = 1; idx <= 6; idx++) {
						readTax(idx);
						validateTax(idx);
					}
					// An empty table with no other error is itself an error, because nothing could
					// be calculated.
					if (initialisedOK & taxTable.Rows.Count <= 0) {
						errorsList.Add("smtInitialise error - No Tax setup found");
						initialisedOK = false;
					}
					// Cumulative parsing and ordering run only when every tax has passed its own
					// checks, because they look up other taxes by taxID in taxTable.
					if (initialisedOK) {
						initialisedOK = validateAllCumulativeOn();
					}
				} catch (Exception ex) {
					// Any exception marks the load as not done, so that a later smtInitialise
					// tries again from scratch rather than returning null.
					initialisedOK = false;
					initialiseDone = false;
					errorsList.Add("smtInitialise error - " + ex.Message);
				}
			}
			// ArrayList.ToArray(typeof(string)) yields a string array, so the cast succeeds and
			// callers get either messages or null.
			if (errorsList.Count > 0) {
				return errorsList.ToArray(typeof(string)) as string[];
			} else {
				return null;
			}
		}

		/// <summary>
		/// Replaces the taxTable row for one index with a fresh copy of the systaxt record at that
		/// index. An index without a record leaves no row. A taxID already used by another index
		/// adds an error instead of a row.
		/// </summary>
		internal static void readTax(int indexNo)
		{
			string taxID;

			DataRow[] foundrows;

			// Removes every existing row for the index, one at a time, so re-reading an index
			// cannot leave duplicates behind.
			while (true) {
				foundrows = taxTable.Select("indexNo = " + indexNo.ToString());
				if (foundrows.Length == 0)
					break;
				taxTable.Rows.Remove(foundrows[0]);
				taxTable.AcceptChanges();
			}

			_data.Find_Systaxt((decimal)indexNo);

			// A RECNUM of zero or less means Find_Systaxt found nothing. That case becomes an
			// empty taxID, so the index is skipped.
			taxID = (_data.systaxt.RECNUM > 0 ? _data.systaxt.TAXID : "");

			if (!taxID.Equals("")) {
				// Lower indexes are already in the table, so a repeated taxID is reported against
				// the higher index. For example, if index 4 reuses the ID of index 2, the error
				// names index 4 and index 4 is left out.
				foundrows = taxTable.Select("taxID = '" + taxID + "'");
				if (foundrows.Length != 0) {
					errorsList.Add("Tax " + indexNo.ToString() + " - ID '" + taxID + "' is duplicate");
					initialisedOK = false;
					return;
				}

				DataRow drNewRow;

				drNewRow = taxTable.NewRow();
				drNewRow["indexNo"] = _data.systaxt.INDEXNO;
				drNewRow["taxID"] = _data.systaxt.TAXID;
				drNewRow["taxName"] = _data.systaxt.TAXNAME;
				drNewRow["exemption"] = _data.systaxt.EXEMPTION;
				drNewRow["registration"] = _data.systaxt.REGISTRATION;
				drNewRow["national"] = _data.systaxt.NATIONAL;
				drNewRow["percentFlat"] = _data.systaxt.PERCENTFLAT;
				drNewRow["applyToPurch"] = _data.systaxt.APPLYTOPURCH;
				drNewRow["applyToSale"] = _data.systaxt.APPLYTOSALE;
				drNewRow["cumulativeOn"] = _data.systaxt.CUMULATIVEON;
				drNewRow["defaultTaxCode"] = _data.systaxt.DEFAULTTAXCODE;
				drNewRow["maxValue"] = _data.systaxt.MAXVALUE;
				drNewRow["rateVal1"] = _data.systaxt.RATEVAL1;
				drNewRow["rateVal2"] = _data.systaxt.RATEVAL2;
				drNewRow["rateVal3"] = _data.systaxt.RATEVAL3;
				drNewRow["rateVal4"] = _data.systaxt.RATEVAL4;
				drNewRow["rateVal5"] = _data.systaxt.RATEVAL5;
				drNewRow["rateVal6"] = _data.systaxt.RATEVAL6;
				drNewRow["rateVal7"] = _data.systaxt.RATEVAL7;
				drNewRow["rateVal8"] = _data.systaxt.RATEVAL8;
				drNewRow["rateVal9"] = _data.systaxt.RATEVAL9;
				drNewRow["rateVal10"] = _data.systaxt.RATEVAL10;
				drNewRow["priceCode1"] = _data.systaxt.PRICECODE1;
				drNewRow["priceCode2"] = _data.systaxt.PRICECODE2;
				drNewRow["priceCode3"] = _data.systaxt.PRICECODE3;
				drNewRow["priceCode4"] = _data.systaxt.PRICECODE4;
				drNewRow["priceCode5"] = _data.systaxt.PRICECODE5;
				drNewRow["priceCode6"] = _data.systaxt.PRICECODE6;
				drNewRow["priceCode7"] = _data.systaxt.PRICECODE7;
				drNewRow["priceCode8"] = _data.systaxt.PRICECODE8;
				drNewRow["priceCode9"] = _data.systaxt.PRICECODE9;
				drNewRow["priceCode10"] = _data.systaxt.PRICECODE10;
				drNewRow["defRecovType"] = _data.systaxt.DEFRECOVTYPE;
				drNewRow["recovValue"] = _data.systaxt.RECOVVALUE;
				// AcceptChanges after each add keeps the table free of pending row states, so
				// later Select calls and edits work on committed rows.
				taxTable.Rows.Add(drNewRow);
				taxTable.AcceptChanges();
			}
		}

		/// <summary>
		/// Checks the row that readTax stored for one index and adds a message for each failed
		/// rule. An index with no row passes silently. Nulls in numeric columns are mapped to
		/// sentinel values (-9 or -999999.99), so the same comparison reports them as not defined.
		/// </summary>
		internal static void validateTax(int indexNo)
		{
			DataRow[] foundrows;

			foundrows = taxTable.Select("indexNo = " + indexNo.ToString());
			if (foundrows.Length > 0) {
				// A single-character taxID from '1' to '6' is refused because smtGetTaxType treats
				// such an argument as an index number, not an ID, so that tax could never be found
				// by its ID.
				if (foundrows[0]["taxID"] == System.DBNull.Value) {
					errorsList.Add("Tax " + indexNo.ToString() + " - taxID not defined");
					initialisedOK = false;
				} else if (foundrows[0]["taxID"].ToString().TrimEnd().Length == 1
			 && "123456".IndexOf(foundrows[0]["taxID"].ToString().TrimEnd()) >= 0) {
					errorsList.Add("Tax " + indexNo.ToString() + " - taxID may not be in range '1' - '6'");
					initialisedOK = false;
				}

				// These IndexOf tests accept any value found inside the allowed letters. An empty
				// trimmed value passes, because IndexOf of an empty string returns 0.
				if (foundrows[0]["national"] == System.DBNull.Value || "NR".IndexOf(foundrows[0]["national"].ToString().TrimEnd()) < 0) {
					errorsList.Add("Tax " + indexNo.ToString() + " - National must be 'N' or 'R'");
					initialisedOK = false;
				}

				// percentFlat decides the calculation method. 'F' is taken as an amount per
				// quantity in sctCalcTax, and anything else is treated as a rate on a price.
				if (foundrows[0]["percentFlat"] == System.DBNull.Value || "PF".IndexOf(foundrows[0]["percentFlat"].ToString().TrimEnd()) < 0) {
					errorsList.Add("Tax " + indexNo.ToString() + " - percentFlat must be 'P' or 'F'");
				}

				string applyToPurch = "";
				// A null applyToPurch becomes an empty string. That string passes the check below
				// and also lets the recovery checks further down run.
				if (foundrows[0]["applyToPurch"] != System.DBNull.Value) {
					applyToPurch = foundrows[0]["applyToPurch"].ToString().TrimEnd();
				}
				if ("YNS".IndexOf(applyToPurch) < 0) {
					errorsList.Add("Tax " + indexNo.ToString() + " - applyToPurch must be 'Y', 'S' or 'N'");
					initialisedOK = false;
				}

				if (foundrows[0]["applyToSale"] == System.DBNull.Value || "YNS".IndexOf(foundrows[0]["applyToSale"].ToString().TrimEnd()) < 0) {
					errorsList.Add("Tax " + indexNo.ToString() + " - applyToSale must be 'Y', 'S' or 'N'");
					initialisedOK = false;
				}

				// defaultTaxCode must be -1 or a value from 1 to 10. Values 1 to 10 select one of
				// the rateVal and priceCode columns in sctSetPhase1Defaults1Tax, and -1 there
				// leaves the tax without a rate. Zero and null are rejected.
				int defaultTaxCode = 0;
				if (foundrows[0]["defaultTaxCode"] == System.DBNull.Value) {
					defaultTaxCode = -9;
				} else {
					defaultTaxCode = Convert.ToInt32(foundrows[0]["defaultTaxCode"]);
				}
				if (defaultTaxCode == -9) {
					errorsList.Add("Tax " + indexNo.ToString() + " - defaultTaxCode not defined or invalid");
					initialisedOK = false;
				} else if (defaultTaxCode < -1 || defaultTaxCode > 10) {
					errorsList.Add("Tax " + indexNo.ToString() + " - defaultTaxCode out of range");
					initialisedOK = false;
				} else if (defaultTaxCode == 0) {
					errorsList.Add("Tax " + indexNo.ToString() + " - defaultTaxCode out of range");
					initialisedOK = false;
				}

				// maxValue must be zero or more. sctCalcTax applies it as a cap only when it is
				// above zero.
				decimal maxValue = 0M;
				if (foundrows[0]["maxValue"] == System.DBNull.Value) {
					maxValue = -999999.99M;
				} else {
					maxValue = Convert.ToDecimal(foundrows[0]["maxValue"]);
				}
				if (maxValue == -999999.99M) {
					errorsList.Add("Tax " + indexNo.ToString() + " - maxValue not defined or invalid");
					initialisedOK = false;
				} else if (maxValue < 0M) {
					errorsList.Add("Tax " + indexNo.ToString() + " - maxValue less than zero");
					initialisedOK = false;
				}

				int rateIdx;

				// All ten rate values are checked whatever the default code, because a line can
				// pick another code through sysistax and then fall back to the setup's rate for
				// that code.
				for (rateIdx = 1; rateIdx <= 10; rateIdx++) {
					validateRateVal(indexNo, rateIdx, foundrows[0]);
				}

				// Price codes are checked only when SA_INSTALL is 'Y'. validatePriceCode also
				// tests the same flag itself.
				if (_data.syscont.SA_INSTALL.CompareTo("Y") == 0) {
					for (rateIdx = 1; rateIdx < 10; rateIdx++) {
						validatePriceCode(indexNo, rateIdx, foundrows[0]);
					}
				}

				// Recovery settings are required only for taxes that can apply to purchases ('Y'
				// or 'S'). sctCalcNRAmount reads defRecovType; recovValue is an amount for 'A' and
				// a percentage for 'P', which is why the 100 cap applies in that case.
				if ("YS".IndexOf(applyToPurch) >= 0) {
					string defRecovType = "";
					if (foundrows[0]["defRecovType"] != System.DBNull.Value) {
						defRecovType = foundrows[0]["defRecovType"].ToString().TrimEnd();
					}

					decimal recovValue = 0M;
					if (foundrows[0]["recovValue"] == System.DBNull.Value) {
						recovValue = -999999.99M;
					} else {
						recovValue = Convert.ToDecimal(foundrows[0]["recovValue"]);
					}

					if ("FPAN".IndexOf(defRecovType) < 0) {
						errorsList.Add("Tax " + indexNo.ToString() + " - defRecovType must be 'F', 'P', 'A' or 'N'");
						initialisedOK = false;
					}
					if (recovValue == -999999.99M) {
						errorsList.Add("Tax " + indexNo.ToString() + " - recovValue not defined or invalid");
						initialisedOK = false;
					} else if (recovValue < 0M) {
						errorsList.Add("Tax " + indexNo.ToString() + " - recovValue less than zero");
						initialisedOK = false;
					} else if (defRecovType.Equals("P") && recovValue > 100M) {
						errorsList.Add("Tax " + indexNo.ToString() + " - recovValue greater than 100 for % recovery");
						initialisedOK = false;
					}
				}
			}
		}

		/// <summary>
		/// Reports a null or negative rateValN for one tax. A stored value of exactly -999999.99
		/// cannot be told apart from null and is reported the same way.
		/// </summary>
		internal static void validateRateVal(int indexNo, int rateNo, DataRow drtaxTable)
		{
			decimal rateVal = 0M;

			if (drtaxTable["rateVal" + rateNo.ToString()] == System.DBNull.Value) {
				rateVal = -999999.99M;
			} else {
				rateVal = Convert.ToDecimal(drtaxTable["rateVal" + rateNo.ToString()]);
			}
			if (rateVal == -999999.99M) {
				errorsList.Add("Tax " + indexNo.ToString() + " - rateVal" + rateNo.ToString() + " not defined or invalid");
				initialisedOK = false;
			} else if (rateVal < 0M) {
				errorsList.Add("Tax " + indexNo.ToString() + " - rateVal" + rateNo.ToString() + " must be zero or greater");
				initialisedOK = false;
			}
		}

		/// <summary>
		/// Accepts price codes from -3 up to syscont.SO_PRICES. In sctInitTaxDetailData1Tax, -1, -2
		/// and -3 select samaster's AVERAGE_COST, STANDARD_COST and LAST_COST, and positive codes
		/// index samaster.PRICES.
		/// </summary>
		internal static void validatePriceCode(int indexNo, int rateNo, DataRow drtaxTable)
		{
			if (_data.syscont.SA_INSTALL.CompareTo("Y") != 0) {
				return;
			}

			decimal priceCode = 0M;

			if (drtaxTable["priceCode" + rateNo.ToString()] == System.DBNull.Value) {
				priceCode = (decimal)(-9);
			} else {
				// The column value is converted to int before being held as a decimal, so the
				// range checks compare whole codes.
				priceCode = Convert.ToInt32(drtaxTable["priceCode" + rateNo.ToString()]);
			}
			if (priceCode == (decimal)(-9)) {
				errorsList.Add("Tax " + indexNo.ToString() + " - priceCode" + rateNo.ToString() + " not defined or invalid");
				initialisedOK = false;
			} else if (priceCode < (decimal)(-3) || priceCode > _data.syscont.SO_PRICES) {
				errorsList.Add("Tax " + indexNo.ToString() + " - priceCode" + rateNo.ToString() + " out of range");
				initialisedOK = false;
			}
		}

		/// <summary>
		/// Parses each tax's cumulativeOn list into index numbers stored on its row, then computes
		/// calcOrder for all taxes if every list parsed. Any failure adds a message and returns
		/// false, which smtInitialise stores in initialisedOK.
		/// </summary>
		internal static bool validateAllCumulativeOn()
		{
			bool functionReturnValue = false;

			// Arrays are sized 7 and used from slot 1 to slot 6, so a slot number equals a tax
			// index. Slot 0 is never used.
			int[] newCumulativeOnIndex = new int[7];
			int newCumulativeOnCount = 0;
			string errMsg = "";

			int[] calcOrder = new int[7];

			functionReturnValue = true;

			DataRow[] foundrows;

			// Rows are visited in indexNo order, so the messages come out by index.
			foundrows = taxTable.Select("indexNo > 0", "indexNo");
			if (foundrows.Length > 0) {
				int rowIdx;
				for (rowIdx = 0; rowIdx < foundrows.Length; rowIdx++) {
					if (!parseCumulativeOn(foundrows[rowIdx]["cumulativeOn"].ToString().TrimEnd(), ref newCumulativeOnIndex, ref newCumulativeOnCount, out errMsg)) {
						errorsList.Add("Tax " + foundrows[rowIdx]["indexNo"].ToString() + " Cumulative On - " + errMsg);
						functionReturnValue = false;
					} else {
						// Stores the parsed list on the row, so generateCalculationOrder and
						// smtGetCumul can read it back without parsing again.
						foundrows[rowIdx]["cumulativeCnt"] = newCumulativeOnCount;
						foundrows[rowIdx]["cumulativeIdx1"] = newCumulativeOnIndex[1];
						foundrows[rowIdx]["cumulativeIdx2"] = newCumulativeOnIndex[2];
						foundrows[rowIdx]["cumulativeIdx3"] = newCumulativeOnIndex[3];
						foundrows[rowIdx]["cumulativeIdx4"] = newCumulativeOnIndex[4];
						foundrows[rowIdx]["cumulativeIdx5"] = newCumulativeOnIndex[5];
						foundrows[rowIdx]["cumulativeIdx6"] = newCumulativeOnIndex[6];
						foundrows[rowIdx].AcceptChanges();
						taxTable.AcceptChanges();
					}
				}
			}

			if (functionReturnValue) {
				// newIndexNo is 0, so the arrays passed in are ignored. The order is built only
				// from the lists stored on the rows above.
				functionReturnValue = generateCalculationOrder(newCumulativeOnIndex, newCumulativeOnCount, 0, ref calcOrder, out errMsg);
				if (!functionReturnValue) {
					errorsList.Add("Cumulative On - " + errMsg);
				} else {
					int idx;
					for (idx = 1; idx <= 6; idx++) {
						// Only slots that hold a configured tax are written. Unconfigured slots
						// come back as -1 and are skipped.
						if (calcOrder[idx] > 0) {
							foundrows = taxTable.Select("indexNo = " + idx.ToString());
							if (foundrows.Length > 0) {
								foundrows[0]["calcOrder"] = calcOrder[idx];
								foundrows[0].AcceptChanges();
								taxTable.AcceptChanges();
							}
						}
					}
				}
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Splits a comma-separated list of tax IDs into index numbers in cumulativeOnIndex slots 1
		/// to count. Each ID must exist in taxTable and appear only once, and at most six are
		/// allowed. For example, 'X, Y' with those IDs at indexes 1 and 3 gives count 2 with slots
		/// 1 and 3. An empty list returns true with count 0.
		/// </summary>
		internal static bool parseCumulativeOn(string newCumulativeOn, ref int[] cumulativeOnIndex, ref int cumulativeOnCount, out string errMsg)
		{
			bool functionReturnValue = false;

			int commaPos;
			string taxID;
			int idx;
			bool OK = false;
			DataRow[] foundrows;

			functionReturnValue = true;
			errMsg = "";
			// Outputs are reset first, so a failure part way leaves the IDs parsed so far in place
			// but nothing from a previous call.
			cumulativeOnCount = 0;
			cumulativeOnIndex[1] = 0;
			cumulativeOnIndex[2] = 0;
			cumulativeOnIndex[3] = 0;
			cumulativeOnIndex[4] = 0;
			cumulativeOnIndex[5] = 0;
			cumulativeOnIndex[6] = 0;

			do {
				// The piece taken includes its trailing comma, which the Replace below removes
				// before trimming. For example, 'X, Y' first yields 'X,', which becomes 'X', and
				// leaves ' Y' for the next pass.
				commaPos = newCumulativeOn.IndexOf(",");
				if (commaPos >= 0) {
					taxID = newCumulativeOn.Substring(0, commaPos + 1);
					newCumulativeOn = newCumulativeOn.Remove(0, commaPos + 1);
				} else {
					taxID = newCumulativeOn;
					newCumulativeOn = "";
				}

				taxID = taxID.Replace(",", "").Trim();
				// Empty pieces, such as the middle one in 'X,,Y', are skipped without an error.
				if (!taxID.Equals("")) {
					foundrows = taxTable.Select("taxID = '" + taxID + "'");
					if (foundrows.Length == 0) {
						functionReturnValue = false;
						errMsg = "'" + taxID + "' is not a tax ID";
					}

					if (functionReturnValue) {
						OK = true;
						// Compares the found index with every index already collected, so the same
						// tax named twice is refused.
						for (idx = 1; idx <= cumulativeOnCount; idx++) {
							OK = !Convert.ToInt32(foundrows[0]["indexNo"]).Equals(cumulativeOnIndex[idx]);
							if (!OK) break;
						}
						if (!OK) {
							functionReturnValue = false;
							errMsg = "'" + taxID + "' is repeated";
						}
					}

					if (functionReturnValue) {
						// The count is raised before the bound check, so a seventh ID leaves count
						// at 7 along with the error. The caller discards the outputs when false is
						// returned.
						cumulativeOnCount++;
						if (cumulativeOnCount <= 6) {
							cumulativeOnIndex[cumulativeOnCount] = Convert.ToInt32(foundrows[0]["indexNo"]);
						} else {
							functionReturnValue = false;
							errMsg = "More than 6 tax ID's";
						}
					}
				}
			} while (functionReturnValue && !newCumulativeOn.Equals(""));

			return functionReturnValue;
		}

		/// <summary>
		/// Gives each configured tax a calculation order so that a tax comes after every tax it is
		/// cumulative on. Taxes with no list get 1, and each other tax gets one more than the
		/// highest order in its list. If no tax is free of a list, or a tax is still unresolved
		/// after six passes, the result is a circular-reference error. A non-zero newIndexNo
		/// overlays that index's list with the arrays passed in, so a proposed list can be tested
		/// without being stored.
		/// </summary>
		internal static bool generateCalculationOrder(int[] newCumulativeOnIndex, int newCumulativeOnCount, int newIndexNo, ref int[] calcOrder, out string errMsg)
		{
			bool functionReturnValue = false;

			int[] cumulativeCnt = new int[7];
			int[,] cumulativeIdx = new int[7, 7];
			int idx1;
			int idx2;
			int passNo;
			bool OK;
			bool foundTaxes = false;

			functionReturnValue = true;
			errMsg = "";

			for (idx1 = 1; idx1 <= 6; idx1++) {
				// -1 marks an index with no tax. The loop over rows below resets configured slots
				// to 0 before ordering.
				calcOrder[idx1] = -1;
				cumulativeCnt[idx1] = 0;
				for (idx2 = 1; idx2 <= 6; idx2++) {
					cumulativeIdx[idx1, idx2] = 0;
				}
			}

			foreach (DataRow drRow in taxTable.Rows) {
				idx1 = Convert.ToInt32(drRow["indexNo"]);
				calcOrder[idx1] = 0;
				foundTaxes = true;
				cumulativeCnt[idx1] = Convert.ToInt32(drRow["cumulativeCnt"]);
				cumulativeIdx[idx1, 1] = Convert.ToInt32(drRow["cumulativeIdx1"]);
				cumulativeIdx[idx1, 2] = Convert.ToInt32(drRow["cumulativeIdx2"]);
				cumulativeIdx[idx1, 3] = Convert.ToInt32(drRow["cumulativeIdx3"]);
				cumulativeIdx[idx1, 4] = Convert.ToInt32(drRow["cumulativeIdx4"]);
				cumulativeIdx[idx1, 5] = Convert.ToInt32(drRow["cumulativeIdx5"]);
				cumulativeIdx[idx1, 6] = Convert.ToInt32(drRow["cumulativeIdx6"]);
			}

			if (newIndexNo != 0) {
				calcOrder[newIndexNo] = 0;
				cumulativeCnt[newIndexNo] = newCumulativeOnCount;
				for (idx2 = 1; idx2 <= 6; idx2++) {
					cumulativeIdx[newIndexNo, idx2] = newCumulativeOnIndex[idx2];
				}
				foundTaxes = true;
			}

			// With no taxes and no proposed tax there is nothing to order, so success is returned
			// and every calcOrder slot stays -1.
			if (!foundTaxes) {
				return true;
			}

			OK = false;
			// Seeds the order. At least one tax must depend on nothing, otherwise no chain can
			// start and the setup counts as circular.
			for (idx1 = 1; idx1 <= 6; idx1++) {
				if (calcOrder[idx1] != -1) {
					if (cumulativeCnt[idx1] == 0) {
						calcOrder[idx1] = 1;
						OK = true;
					} else {
						calcOrder[idx1] = 0;
					}
				}
			}
			if (!OK) {
				functionReturnValue = false;
			}

			if (functionReturnValue) {
				// Six passes are enough because each pass settles at least the next level of every
				// chain, and a chain holds at most six taxes. Example: tax 1 with no list gets 1,
				// tax 2 on tax 1 gets 2 in pass 1, and tax 3 on taxes 1 and 2 gets max(1+1, 2+1) =
				// 3 once tax 2 is settled.
				for (passNo = 1; passNo <= 6; passNo++) {
					for (idx1 = 1; idx1 <= 6; idx1++) {
						if (calcOrder[idx1] == 0) {
							int maxOrder;
							maxOrder = 0;
							for (idx2 = 1; idx2 <= cumulativeCnt[idx1]; idx2++) {
								int idx2Order = calcOrder[cumulativeIdx[idx1, idx2]];
								// Any dependency still at 0 resets maxOrder to 0 and stops the
								// scan. So a tax is settled only when its whole list is settled,
								// even if earlier entries already were.
								if (idx2Order == 0) {
									maxOrder = 0;
								} else {
									maxOrder = Math.Max(maxOrder, calcOrder[cumulativeIdx[idx1, idx2]] + 1);
								}
								if (maxOrder == 0) {
									break;
								}
							}

							calcOrder[idx1] = maxOrder;
						}
					}
				}

				// A tax still at 0 after all passes depends, directly or through others, on an
				// unsettled tax. That means a cycle, such as tax 2 on tax 4 and tax 4 on tax 2.
				for (idx1 = 1; idx1 <= 6; idx1++) {
					if (calcOrder[idx1] == 0) {
						functionReturnValue = false;
					}
					if (!functionReturnValue) {
						break;
					}
				}
			}

			if (!functionReturnValue) {
				errMsg = "Circular reference found";
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Returns the stored taxID for an index without trimming it, or an empty string when the
		/// index has no tax.
		/// </summary>
		internal static string smtGetTaxID(int iIndexNo)
		{
			string functionReturnValue = null;

			DataRow[] foundrows;

			foundrows = taxTable.Select("indexNo = " + iIndexNo.ToString());
			if (foundrows.Length > 0) {
				functionReturnValue = foundrows[0]["taxID"].ToString();
			} else {
				functionReturnValue = "";
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Copies one tax's setup into the current taxType row, so callers must have allocated that
		/// row with sstArgAlloc. A one-character argument from '1' to '6' is taken as an index
		/// number, and anything else as a taxID after upper-casing and trimming. When nothing
		/// matches, only bIsValid and sTaxID are reset and the other columns keep values from the
		/// previous lookup, so callers should test bIsValid before reading them.
		/// </summary>
		internal static void smtGetTaxType(string taxID)
		{
			DataRow[] foundrows;

			taxType["bIsValid"] = false;
			taxID = taxID.ToUpper().Trim();

			if (taxID.Length == 1 && "123456".IndexOf(taxID) >= 0) {
				foundrows = taxTable.Select("indexNo = " + taxID);
			} else {
				// Single quotes are doubled so that an ID containing a quote still forms a valid
				// Select filter.
				foundrows = taxTable.Select("taxID = '" + taxID.Replace("'", "''") + "'");
			}
			if (foundrows.Length > 0) {
				taxType["iIndexNo"] = Convert.ToInt32(foundrows[0]["indexNo"]);
				taxType["sTaxID"] = foundrows[0]["taxID"].ToString().TrimEnd();
				taxType["sTaxName"] = foundrows[0]["taxName"].ToString().TrimEnd();
				// Column names here differ in case from readTax ('Exemption' against 'exemption').
				// DataRow lookups by name fall back to a case-insensitive match, so both refer to
				// the same column.
				taxType["sExemption"] = foundrows[0]["Exemption"].ToString().TrimEnd();
				taxType["sRegistration"] = foundrows[0]["Registration"].ToString().TrimEnd();
				taxType["sNational"] = foundrows[0]["National"].ToString().TrimEnd();
				taxType["sPercentFlat"] = foundrows[0]["PercentFlat"].ToString().TrimEnd();
				taxType["sApplyToPurch"] = foundrows[0]["ApplyToPurch"].ToString().TrimEnd();
				taxType["sApplyToSale"] = foundrows[0]["ApplyToSale"].ToString().TrimEnd();
				taxType["sCumulativeOn"] = foundrows[0]["CumulativeOn"].ToString().TrimEnd();
				taxType["iDefaultTaxCode"] = foundrows[0]["DefaultTaxCode"];
				taxType["nMaxValue"] = Convert.ToDecimal(foundrows[0]["MaxValue"]);
				taxType["nRateVal1"] = Convert.ToDecimal(foundrows[0]["RateVal1"]);
				taxType["nRateVal2"] = Convert.ToDecimal(foundrows[0]["RateVal2"]);
				taxType["nRateVal3"] = Convert.ToDecimal(foundrows[0]["RateVal3"]);
				taxType["nRateVal4"] = Convert.ToDecimal(foundrows[0]["RateVal4"]);
				taxType["nRateVal5"] = Convert.ToDecimal(foundrows[0]["RateVal5"]);
				taxType["nRateVal6"] = Convert.ToDecimal(foundrows[0]["RateVal6"]);
				taxType["nRateVal7"] = Convert.ToDecimal(foundrows[0]["RateVal7"]);
				taxType["nRateVal8"] = Convert.ToDecimal(foundrows[0]["RateVal8"]);
				taxType["nRateVal9"] = Convert.ToDecimal(foundrows[0]["RateVal9"]);
				taxType["nRateVal10"] = Convert.ToDecimal(foundrows[0]["RateVal10"]);
				taxType["iPriceCode1"] = Convert.ToInt32(foundrows[0]["PriceCode1"]);
				taxType["iPriceCode2"] = Convert.ToInt32(foundrows[0]["PriceCode2"]);
				taxType["iPriceCode3"] = Convert.ToInt32(foundrows[0]["PriceCode3"]);
				taxType["iPriceCode4"] = Convert.ToInt32(foundrows[0]["PriceCode4"]);
				taxType["iPriceCode5"] = Convert.ToInt32(foundrows[0]["PriceCode5"]);
				taxType["iPriceCode6"] = Convert.ToInt32(foundrows[0]["PriceCode6"]);
				taxType["iPriceCode7"] = Convert.ToInt32(foundrows[0]["PriceCode7"]);
				taxType["iPriceCode8"] = Convert.ToInt32(foundrows[0]["PriceCode8"]);
				taxType["iPriceCode9"] = Convert.ToInt32(foundrows[0]["PriceCode9"]);
				taxType["iPriceCode10"] = Convert.ToInt32(foundrows[0]["PriceCode10"]);
				taxType["sDefRecovType"] = foundrows[0]["DefRecovType"].ToString().TrimEnd();
				taxType["nRecovValue"] = Convert.ToDecimal(foundrows[0]["RecovValue"]);
				taxType["bIsValid"] = true;
			} else {
				taxType["sTaxID"] = "";
			}
			taxType.AcceptChanges();
		}

		/// <summary>
		/// Fills two 1-based lists of tax indexes, zero-padded to six. iTaxIDOrder holds taxes
		/// sorted by taxID: those applying to sales when sCSType is 'C', those applying to
		/// purchases when it is 'S' (flag 'Y' or 'S'), or all taxes when it is empty. iCalcOrder
		/// holds every configured tax sorted by calcOrder and then Recnum, and the calculation
		/// routines walk the taxes in this order.
		/// </summary>
		internal static void smtGetTaxOrders(string sCSType, ref int[] iTaxIDOrder, ref int[] iCalcOrder)
		{
			int idx;

			for (idx = 1; idx <= 6; idx++) {
				iTaxIDOrder[idx] = 0;
				iCalcOrder[idx] = 0;
			}

			idx = 1;

			DataRow[] foundrows;
			int foundrowIdx;
			foundrows = taxTable.Select("taxID <> ''", "taxID");
			if (foundrows.Length > 0) {
				for (foundrowIdx = 0; foundrowIdx < foundrows.Length; foundrowIdx++) {
					// & binds tighter than ||, so this reads as: an empty type, or 'C' with a sale
					// flag of Y or S, or 'S' with a purchase flag of Y or S.
					if (sCSType.Equals("") || sCSType.Equals("C") & "YS".IndexOf(foundrows[foundrowIdx]["applyToSale"].ToString().TrimEnd()) >= 0 || sCSType.Equals("S") & "YS".IndexOf(foundrows[foundrowIdx]["applyToPurch"].ToString().TrimEnd()) >= 0) {
						iTaxIDOrder[idx] = Convert.ToInt32(foundrows[foundrowIdx]["indexNo"]);
						idx++;
					}
				}
			}

			idx = 1;

			// Example: taxes 1, 2 and 3 with calcOrder 1, 2 and 1 give iCalcOrder 1, 3, 2, 0, 0,
			// 0, because Recnum keeps tax 1 ahead of tax 3 among equal orders.
			foundrows = taxTable.Select("taxID <> ''", "calcOrder, Recnum");
			if (foundrows.Length > 0) {
				for (foundrowIdx = 0; foundrowIdx < foundrows.Length; foundrowIdx++) {
					iCalcOrder[idx] = Convert.ToInt32(foundrows[foundrowIdx]["indexNo"]);
					idx++;
				}
			}
		}

		/// <summary>
		/// Returns the stored cumulative list for an index in iCumulList slots 1 to 6. An unknown
		/// index sets the count to 0 and leaves the list untouched.
		/// </summary>
		internal static void smtGetCumul(int iIndexNo, ref int iCumulCount, ref int[] iCumulList)
		{
			DataRow[] foundrows;
			foundrows = taxTable.Select("indexNo = " + iIndexNo.ToString());
			if (foundrows.Length > 0) {
				iCumulCount = Convert.ToInt32(foundrows[0]["cumulativeCnt"]);
				iCumulList[1] = Convert.ToInt32(foundrows[0]["cumulativeIdx1"]);
				iCumulList[2] = Convert.ToInt32(foundrows[0]["cumulativeIdx2"]);
				iCumulList[3] = Convert.ToInt32(foundrows[0]["cumulativeIdx3"]);
				iCumulList[4] = Convert.ToInt32(foundrows[0]["cumulativeIdx4"]);
				iCumulList[5] = Convert.ToInt32(foundrows[0]["cumulativeIdx5"]);
				iCumulList[6] = Convert.ToInt32(foundrows[0]["cumulativeIdx6"]);
			} else {
				iCumulCount = 0;
			}
		}

		//TaxProcs_MAIN FUNCTIONS

		//TaxProcs_VIRTTABLE FUNCTIONS
		internal static void sstArgSave(ref DataRow drRow, DataTable dtTable)
		{
			// Commits the row and its table only when sctRecordInBuffer accepts the row, meaning
			// it is non-null with a positive RECNUM. Any other row is left alone.
			if (sctRecordInBuffer(drRow)) {
				drRow.AcceptChanges();
				dtTable.AcceptChanges();
			}
		}

		/// <summary>
		/// Pushes a new row onto dtTable, points drRow at it, and records the previous row's Recnum
		/// in iPrevRecnum so that sstArgFree can restore it. It returns the new row's Recnum, which
		/// the caller must pass to sstArgFree. Nested routines, such as sctCalcExcl calling
		/// sctCalcTax, each push their own taxType row this way, so the outer row is current again
		/// once the inner one is freed.
		/// </summary>
		internal static int sstArgAlloc(ref DataRow drRow,
		DataTable dtTable)
		{
			sstArgSave(ref drRow, dtTable);

			int iPrevRecnum;

			if (drRow != null && !(drRow["Recnum"] == System.DBNull.Value)) {
				iPrevRecnum = Convert.ToInt32(drRow["Recnum"]);
			} else {
				iPrevRecnum = 0;
			}
			// No previous row, or one without a Recnum, is stored as -1. On release, sstArgFree
			// then leaves drRow null.
			if (iPrevRecnum == 0) {
				iPrevRecnum = -1;
			}
			drRow = dtTable.NewRow();
			drRow["iPrevRecnum"] = iPrevRecnum;
			dtTable.Rows.Add(drRow);
			dtTable.AcceptChanges();

			int idx;
			// Null columns that are not auto-increment get type defaults: '' for strings, 0 for
			// numbers, false for booleans and DateTime.MaxValue for dates. Later Convert calls on
			// the row therefore do not meet DBNull.
			for (idx = 0; idx < drRow.Table.Columns.Count; idx++) {
				if ((drRow[idx] == System.DBNull.Value && !drRow.Table.Columns[idx].AutoIncrement)) {
					if (drRow.Table.Columns[idx].DataType == Type.GetType("System.String")) {
						drRow[idx] = "";
					}
					if (drRow.Table.Columns[idx].DataType == Type.GetType("System.Decimal")) {
						drRow[idx] = 0.00M;
					}
					if (drRow.Table.Columns[idx].DataType == Type.GetType("System.Int32")) {
						drRow[idx] = 0;
					}
					if (drRow.Table.Columns[idx].DataType == Type.GetType("System.DateTime")) {
						drRow[idx] = DateTime.MaxValue;
					}
					if (drRow.Table.Columns[idx].DataType == Type.GetType("System.Boolean")) {
						drRow[idx] = false;
					}
					drRow.AcceptChanges();
				}
			}
			dtTable.AcceptChanges();

			return Convert.ToInt32(drRow["Recnum"]);
		}

		/// <summary>
		/// Makes drRow the row with the given Recnum and keeps the current row if it already
		/// matches. Otherwise it commits the current row and looks the number up, leaving drRow
		/// null if no such row exists.
		/// </summary>
		internal static void sstArgGet(int iRecnum,
		ref DataRow drRow,
		DataTable dtTable)
		{
			bool matchFound = sctRecordInBuffer(drRow);

			if (matchFound && Convert.ToInt32(drRow["Recnum"]) != iRecnum) {
				matchFound = false;
			}

			if (!matchFound) {
				sstArgSave(ref drRow, dtTable);

				DataRow[] foundrows;
				foundrows = dtTable.Select("Recnum = " + iRecnum.ToString());
				if (foundrows.Length > 0) {
					drRow = foundrows[0];
				} else {
					drRow = null;
				}
			}
		}

		/// <summary>
		/// Removes the row with the given Recnum and sets drRow to the row that was current when it
		/// was allocated. drRow becomes null when there was no earlier row, when that row no longer
		/// exists, or when the Recnum is unknown.
		/// </summary>
		internal static void sstArgFree(int iRecnum,
									ref DataRow drRow,
									DataTable dtTable)
		{
			int iPrevRecnum;

			DataRow[] foundrows;
			foundrows = dtTable.Select("Recnum = " + iRecnum.ToString());
			if (foundrows.Length > 0) {
				iPrevRecnum = Convert.ToInt32(foundrows[0]["iPrevRecnum"]);
				dtTable.Rows.Remove(foundrows[0]);

				drRow = null;
				if (iPrevRecnum > 0) {
					foundrows = dtTable.Select("Recnum = " + iPrevRecnum.ToString());
					if (foundrows.Length > 0) {
						drRow = foundrows[0];
					}
				}
			} else {
				drRow = null;
			}
		}

		//TaxProcs_VIRTTABLE FUNCTIONS

		//TaxProcs_STA FUNCTIONS
		internal static void sctInitTaxHeaderData(string sCSType, string sBranch)
		{
			int idx;
			bool OK;

			// Sets up taxHeaderData for a new document. Applicability comes from the tax setup,
			// exemptions from armaster when sCSType is 'C' or apmaster when it is 'S', amounts and
			// totals are zeroed, sDelState is set, and taxDetailDef1 is then rebuilt through
			// sctSetPhase1Defaults. Each master is used only when its install flag is 'Y' and it
			// holds a record; otherwise exemptions and state are blank.
			OK = _data.syscont.DR_INSTALL.CompareTo("Y") == 0;
			if (OK) {
				OK = sctRecordInBuffer(_data.armaster);
			}

			bool OK2;

			OK2 = _data.syscont.CR_INSTALL.CompareTo("Y") == 0;
			if (OK2) {
				OK2 = sctRecordInBuffer(_data.apmaster);
			}

			sctLoadApplicableFromMaster(sCSType);
			for (idx = 1; idx <= 6; idx++) {
				if (sCSType.Equals("C")) {
					if (OK) {
						taxHeaderData["sExemption" + idx.ToString()] = _data.armaster.TAX_EXEMPTIONS(idx);
					} else {
						taxHeaderData["sExemption" + idx.ToString()] = "";
					}
					taxHeaderData.AcceptChanges();
				}

				if (sCSType.Equals("S")) {
					if (OK2) {
						taxHeaderData["sExemption" + idx.ToString()] = _data.apmaster.TAX_EXEMPTIONS(idx);
					} else {
						taxHeaderData["sExemption" + idx.ToString()] = "";
					}
					taxHeaderData.AcceptChanges();
				}

				// iApplicable codes used throughout: -9 means the tax is not set up for this
				// sCSType, 1 means it applies, and -1 means it is set aside. Here -1 is set
				// whenever exemption text is present.
				if (Convert.ToInt32(taxHeaderData["iApplicable" + idx.ToString()]) != -9) {
					if (!(taxHeaderData["sExemption" + idx.ToString()].ToString().TrimEnd().Equals(""))) {
						taxHeaderData["iApplicable" + idx.ToString()] = -1;
					}
					taxHeaderData.AcceptChanges();
				}

				// Amounts start at zero. sctWriteTaxDetailData later adds each saved line's
				// amounts into these fields.
				taxHeaderData["nTaxAmount" + idx.ToString()] = 0;
				taxHeaderData["nTaxNRAmount" + idx.ToString()] = 0;
				taxHeaderData.AcceptChanges();
			}

			taxHeaderData["nTaxTotal"] = 0;
			taxHeaderData["nTaxNRTotal"] = 0;
			taxHeaderData.AcceptChanges();

			if (sCSType.Equals("C") & OK) {
				taxHeaderData["sDelState"] = _data.armaster.TAX_DEL_STATE;
			} else {
				taxHeaderData["sDelState"] = "";
			}
			taxHeaderData.AcceptChanges();

			sctSetPhase1Defaults(sCSType, sBranch);
		}

		/// <summary>
		/// Resets every iApplicable slot to -9, then sets it to 1 for each configured tax whose
		/// sale flag (for 'C') or purchase flag (for 'S') is 'Y' or 'S'. It allocates its own
		/// taxType row because smtGetTaxType writes into it.
		/// </summary>
		internal static void sctLoadApplicableFromMaster(string sCSType)
		{
			int idx;

			int taxTypeArg;
			taxTypeArg = sstArgAlloc(ref taxType, dtTaxType);
			for (idx = 1; idx <= 6; idx++) {
				taxHeaderData["iApplicable" + idx.ToString()] = -9;
				taxHeaderData.AcceptChanges();

				smtGetTaxType(idx.ToString());
				if (Convert.ToBoolean(taxType["bIsValid"])) {
					if (sCSType.Equals("C") && "YS".IndexOf(taxType["sApplyToSale"].ToString().TrimEnd()) >= 0) {
						taxHeaderData["iApplicable" + idx.ToString()] = 1;
						taxHeaderData.AcceptChanges();
					}
					if (sCSType.Equals("S") && "YS".IndexOf(taxType["sApplyToPurch"].ToString().TrimEnd()) >= 0) {
						taxHeaderData["iApplicable" + idx.ToString()] = 1;
						taxHeaderData.AcceptChanges();
					}
				}
			}
			sstArgFree(taxTypeArg, ref taxType, dtTaxType);
		}

		/// <summary>
		/// Loads taxHeaderData from the stored header that sTranType selects, recomputing
		/// applicability against the current setup and exemptions. Amounts of taxes that are no
		/// longer applicable are zeroed and taken out of the total. For example, a stored total of
		/// 15 with tax 2 at 5, where tax 2 is now exempt, gives nTaxTotal 10 and nTaxAmount2 0.
		/// Non-recoverable figures are loaded only when sCSType is 'S'.
		/// </summary>
		internal static void sctReadTaxHeaderData(string sCSType, string sBranch, string sTranType)
		{
			sctLoadApplicableFromMaster(sCSType);

			int idx;
			for (idx = 1; idx <= 6; idx++) {
				taxHeaderData["sExemption" + idx.ToString()] = getTaxExemption(sTranType, idx);
				taxHeaderData.AcceptChanges();

				if (Convert.ToInt32(taxHeaderData["iApplicable" + idx.ToString()]) != -9) {
					if (!(taxHeaderData["sExemption" + idx.ToString()].ToString().TrimEnd().Equals(""))) {
						taxHeaderData["iApplicable" + idx.ToString()] = -1;
						taxHeaderData.AcceptChanges();
					}
				}
			}

			// The stored total is read before the per-tax loop, so that the loop can subtract the
			// amounts it drops.
			taxHeaderData["nTaxTotal"] = getTaxTotal(sTranType);
			if (sCSType.Equals("S")) {
				taxHeaderData["nTaxNRTotal"] = getTaxNRTotal(sTranType);
			}

			for (idx = 1; idx <= 6; idx++) {
				if (Convert.ToInt32(taxHeaderData["iApplicable" + idx.ToString()]) > 0) {
					taxHeaderData["nTaxAmount" + idx.ToString()] = getTaxAmount(sTranType, idx);
					if (sCSType.Equals("S")) {
						taxHeaderData["nTaxNRAmount" + idx.ToString()] = getTaxNRAmount(sTranType, idx);
					}
				} else {
					taxHeaderData["nTaxAmount" + idx.ToString()] = 0;
					taxHeaderData["nTaxTotal"] = Convert.ToDecimal(taxHeaderData["nTaxTotal"]) - getTaxAmount(sTranType, idx);
					if (sCSType.Equals("S")) {
						taxHeaderData["nTaxNRAmount" + idx.ToString()] = 0;
						taxHeaderData["nTaxNRTotal"] = Convert.ToDecimal(taxHeaderData["nTaxNRTotal"]) - getTaxNRAmount(sTranType, idx);
					}
				}
			}

			taxHeaderData["sDelState"] = getTaxDelState(sTranType);
			taxHeaderData.AcceptChanges();

			sctSetPhase1Defaults(sCSType, sBranch);
		}

		/// <summary>
		/// Refreshes taxDetailDef1 for all six taxes with no forced fields, inside its own taxType
		/// allocation.
		/// </summary>
		internal static void sctSetPhase1Defaults(string sCSType, string sBranch)
		{
			int idx;

			int taxTypeArg;
			taxTypeArg = sstArgAlloc(ref taxType, dtTaxType);
			for (idx = 1; idx <= 6; idx++) {
				sctSetPhase1Defaults1Tax(idx, 0, sCSType, sBranch);
			}
			sstArgFree(taxTypeArg, ref taxType, dtTaxType);
		}

		/// <summary>
		/// Fills the line defaults for one tax in taxDetailDef1 from its setup and from the
		/// header's applicability. iForce keeps values already in the row: 1 or more keeps sState,
		/// 3 or more keeps iTaxCode, 4 or more keeps nRateVal, and 5 or more keeps iPriceCode,
		/// while 0 resets them all. A taxType row must already be allocated.
		/// </summary>
		internal static void sctSetPhase1Defaults1Tax(int idx, int iForce, string sCSType, string sBranch)
		{
			bool OK1;
			bool OK3;
			bool OK4;
			bool OK5;
			int iTaxCode;

			OK1 = iForce >= 1L;
			OK3 = iForce >= 3L;
			OK4 = iForce >= 4L;
			OK5 = iForce >= 5L;
			smtGetTaxType(idx.ToString());

			if (!OK3) {
				taxDetailDef1["iTaxCode" + idx.ToString()] = 0;
			}
			if (!OK4) {
				taxDetailDef1["nRateVal" + idx.ToString()] = 0;
			}
			if (!OK5) {
				taxDetailDef1["iPriceCode" + idx.ToString()] = 0;
			}
			if (!OK1) {
				taxDetailDef1["sState" + idx.ToString()] = "";
			}

			taxDetailDef1["sNational" + idx.ToString()] = taxType["sNational"].ToString().TrimEnd();
			taxDetailDef1["sPercentFlat" + idx.ToString()] = taxType["sPercentFlat"].ToString().TrimEnd();

			if (sCSType.Equals("C")) {
				taxDetailDef1["sApplyType" + idx.ToString()] = taxType["sApplyToSale"].ToString().TrimEnd();
			}
			if (sCSType.Equals("S")) {
				taxDetailDef1["sApplyType" + idx.ToString()] = taxType["sApplyToPurch"].ToString().TrimEnd();
			}

			// A recovery rate is defaulted only for 'S' with recovery type 'P' or 'A'. 'F' and 'N'
			// do not read the rate in sctCalcNRAmount.
			if (sCSType.Equals("S") && "PA".IndexOf(taxType["sDefRecovType"].ToString()) >= 0) {
				taxDetailDef1["nRecovRateVal" + idx.ToString()] = Convert.ToDecimal(taxType["nRecovValue"]);
			} else {
				taxDetailDef1["nRecovRateVal" + idx.ToString()] = 0;
			}

			// Both -1 (exempt) and -9 in the header make the tax not applicable on lines, where it
			// is marked -9.
			if (Convert.ToInt32(taxHeaderData["iApplicable" + idx.ToString()]) < 0) {
				taxDetailDef1["iApplicable" + idx.ToString()] = -9;
			} else {
				taxDetailDef1["iApplicable" + idx.ToString()] = 1;
			}
			taxDetailDef1.AcceptChanges();

			// Only a tax whose apply flag is 'Y' gets a default tax code and rate here; an 'S' tax
			// is left with zeros at this step. Example: default code 3 copies nRateVal3 and
			// iPriceCode3 from the setup.
			if (Convert.ToInt32(taxDetailDef1["iApplicable" + idx.ToString()]) > 0 && taxDetailDef1["sApplyType" + idx.ToString()].ToString().TrimEnd().Equals("Y")) {
				if (!OK3) {
					iTaxCode = Convert.ToInt32(taxType["iDefaultTaxCode"]);
				} else {
					iTaxCode = Convert.ToInt32(taxDetailDef1["iTaxCode" + idx.ToString()]);
				}
				if (!OK3) {
					taxDetailDef1["iTaxCode" + idx.ToString()] = iTaxCode;
				}

				if (Convert.ToInt32(taxDetailDef1["iTaxCode" + idx.ToString()]) == -1) {
					if (!OK4) {
						taxDetailDef1["nRateVal" + idx.ToString()] = 0;
					}
					if (!OK5) {
						taxDetailDef1["iPriceCode" + idx.ToString()] = 0;
					}
				} else {
					if (!OK4) {
						if (taxType["nRateVal" + iTaxCode.ToString()] == System.DBNull.Value) {
							taxDetailDef1["nRateVal" + idx.ToString()] = 0;
						} else {
							taxDetailDef1["nRateVal" + idx.ToString()] = Convert.ToDecimal(taxType["nRateVal" + iTaxCode.ToString()]);
						}
					}

					if (!OK5) {
						if (taxType["iPriceCode" + iTaxCode.ToString()] == System.DBNull.Value) {
							taxDetailDef1["iPriceCode" + idx.ToString()] = 0;
						} else {
							taxDetailDef1["iPriceCode" + idx.ToString()] = Convert.ToInt32(taxType["iPriceCode" + iTaxCode.ToString()]);
						}
					}
				}
			}

			taxDetailDef1.AcceptChanges();
		}

		/// <summary>
		/// Starts a new line. It clears the detail totals, builds each tax's line values from
		/// taxDetailDef1 and the item's sysistax record, then runs a full sctCalcTax so the outputs
		/// reflect those defaults. dDiscPercent is a percentage, such as 10, and is passed on
		/// unchanged.
		/// </summary>
		internal static void sctInitTaxDetailData(string sCSType, string sISType, string sISCode, decimal dLineQty, decimal dLinePrice, decimal dDiscPercent, out decimal dNett, out decimal dTax, out decimal dDiscount, out decimal dGross)
		{
			int idx;

			int taxTypeArg;

			taxTypeArg = sstArgAlloc(ref taxType, dtTaxType);

			taxDetailData["nTAxTotal"] = 0;
			taxDetailData["nNRTotal"] = 0;
			taxDetailData.AcceptChanges();
			for (idx = 1; idx <= 6; idx++) {
				sctInitTaxDetailData1Tax(idx, 0, sCSType, sISType, sISCode);
			}

			sstArgFree(taxTypeArg, ref taxType, dtTaxType);

			sctCalcTax(true, sCSType, sISType, dLineQty, dLinePrice, dDiscPercent, out dNett, out dTax, out dDiscount, out dGross);
		}

		internal static bool sctRecordInBuffer(DataRow drRow)
		{
			// True for a non-null row whose RECNUM column exists, is not null and is above zero.
			return drRow != null && drRow.Table.Columns.Contains("RECNUM") && drRow["RECNUM"] != System.DBNull.Value && Convert.ToInt32(drRow["RECNUM"]) > 0;
		}

		internal static bool sctFileOpened(AbstractTable baseTablec)
		{
			string BaseName = string.Empty;
			int FileMode = 0;
			int FLStatus = 0;
			// Asks the table for its status through FileStat and treats any status above 0 as
			// true.
			baseTablec.FileStat(ref BaseName, ref FLStatus, ref FileMode);
			return FLStatus > 0;
		}

		internal static bool sctRecordInBuffer(AbstractTable baseTablec)
		{
			string BaseName = string.Empty;
			int FileMode = 0;
			int FLStatus = 0;
			// Makes the same status call but requires 3 or more.
			baseTablec.FileStat(ref BaseName, ref FLStatus, ref FileMode);
			return FLStatus >= 3;
		}

		/// <summary>
		/// Builds one tax's values on the current line. Defaults come from taxDetailDef1. The
		/// item's sysistax record, or for sISType 'S' the record named on samaster, can then supply
		/// a flat value, a suffix and tax code that pick a systrate rate, and a recovery rate.
		/// Finally, 'S' lines get a price from samaster when a price code applies. iForce levels
		/// keep existing values: 1 the state, 2 the suffix, 3 the tax code, 4 the rate, 5 the price
		/// code and 6 the price, and any non-zero iForce also keeps the recovery rate and quantity
		/// override.
		/// </summary>
		internal static void sctInitTaxDetailData1Tax(int idx, int iForce, string sCSType, string sISType, string sISCode)
		{
			int iTaxCode;
			int iPriceCode;
			string sTaxCodeParam;

			bool saOK;
			// saOK gates every samaster read below: SA_INSTALL must be 'Y' and samaster must hold
			// a record.
			saOK = _data.syscont.SA_INSTALL.CompareTo("Y") == 0;
			if (saOK) {
				saOK = sctRecordInBuffer(_data.samaster);
			}

			bool setHeaderTaxValues;
			bool OK1;
			bool OK2;
			bool OK3;
			bool OK4;
			bool OK5;
			bool OK6;
			setHeaderTaxValues = iForce != 0;
			OK1 = iForce >= 1L;
			OK2 = iForce >= 2L;
			OK3 = iForce >= 3L;
			OK4 = iForce >= 4L;
			OK5 = iForce >= 5L;
			OK6 = iForce >= 6L;

			if (sCSType.Equals("S") && !setHeaderTaxValues) {
				taxDetailData["nRecovRateVal" + idx.ToString()] = Convert.ToDecimal(taxDetailDef1["nRecovRateVal" + idx.ToString()]);
			}

			if (!OK1) {
				taxDetailData["sState" + idx.ToString()] = taxDetailDef1["sState" + idx.ToString()].ToString().TrimEnd();
			}
			if (!OK2) {
				taxDetailData["sSuffix" + idx.ToString()] = "";
			}

			if (!OK3) {
				taxDetailData["iTaxCode" + idx.ToString()] = Convert.ToInt32(taxDetailDef1["iTaxCode" + idx.ToString()]);
			}
			if (!OK4) {
				taxDetailData["nRateVal" + idx.ToString()] = Convert.ToDecimal(taxDetailDef1["nRateVal" + idx.ToString()]);
			}
			if (!OK5) {
				taxDetailData["iPriceCode" + idx.ToString()] = Convert.ToInt32(taxDetailDef1["iPriceCode" + idx.ToString()]);
			}
			if (!OK6) {
				taxDetailData["nPrice" + idx.ToString()] = 0;
			}
			// Amounts, the exclusive amount and the override flag are always reset, because
			// sctCalcTax recalculates them.
			taxDetailData["nAmount" + idx.ToString()] = 0;
			taxDetailData["nNRAmount" + idx.ToString()] = 0;
			taxDetailData["nExAmount" + idx.ToString()] = 0;
			taxDetailData["sAmountOverride" + idx.ToString()] = "N";

			taxDetailData["iApplicable" + idx.ToString()] = Convert.ToInt32(taxDetailDef1["iApplicable" + idx.ToString()]);

			if (!setHeaderTaxValues) {
				taxDetailData["sQtyOverrideFlag" + idx.ToString()] = "N";
				taxDetailData["nQtyOverride" + idx.ToString()] = 0;
			}
			taxDetailData.AcceptChanges();


			if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) != -9) {
				// Only taxes not marked -9 are looked up. sysistax is keyed by the item type and
				// code passed in.
				_data.Find_Sysistax(sISType, sISCode);

				// An sISType 'S' item with no sysistax record of its own falls back to the record
				// named on samaster: type 'R' with SALES_DISS for 'C', or type 'P' with
				// STOCK_REC_DISS for 'S'.
				if (saOK && _data.sysistax.RECNUM <= 0 && sISType.Equals("S")) {
					if (sCSType.Equals("C")) {
						_data.Find_Sysistax("R", _data.samaster.SALES_DISS);
					}
					if (sCSType.Equals("S")) {
						_data.Find_Sysistax("P", _data.samaster.STOCK_REC_DISS);
					}
				}
				if ((_data.sysistax.RECNUM > 0)) {
					if (sCSType.Equals("S") && !setHeaderTaxValues) {
						taxDetailData["nRecovRateVal" + idx.ToString()] = _data.sysistax.RECOV_RATE_VALS(idx);
					}

					// A non-zero flat value on sysistax replaces the rate of a flat tax and makes
					// the tax applicable. A code of -1 is raised to 1 so the later -1 check does
					// not clear it again. This step is skipped when iForce keeps the rate.
					if (!OK4 && taxDetailDef1["sPercentFlat" + idx.ToString()].ToString().TrimEnd().Equals("F") && _data.sysistax.FLAT_VALUES(idx) != 0) {
						taxDetailData["nRateVal" + idx.ToString()] = _data.sysistax.FLAT_VALUES(idx);
						taxDetailData["iApplicable" + idx.ToString()] = 1;
						if (Convert.ToInt32(taxDetailData["iTaxCode" + idx.ToString()]) == -1) {
							taxDetailData["iTaxCode" + idx.ToString()] = 1;
						}
					}

					// && binds tighter than ||, so this block runs for every percentage tax, and
					// for a flat tax only when its apply flag is 'Y' and sysistax has no flat
					// value.
					if (taxDetailDef1["sPercentFlat" + idx.ToString()].ToString().TrimEnd().Equals("P") || taxDetailDef1["sPercentFlat" + idx.ToString()].ToString().TrimEnd().Equals("F") && taxDetailDef1["sApplyType" + idx.ToString()].ToString().TrimEnd().Equals("Y") && _data.sysistax.FLAT_VALUES(idx) == 0) {
						if (OK2) {
							sTaxCodeParam = taxDetailData["sSuffix" + idx.ToString()].ToString().TrimEnd();
						} else {
							sTaxCodeParam = _data.sysistax.SUFFIXES(idx);
						}

						if (OK3) {
							iTaxCode = Convert.ToInt32(taxDetailData["iTaxCode" + idx.ToString()]);
						} else {
							iTaxCode = (int)_data.sysistax.TAX_CODES(idx);
						}

						// Precedence makes this (suffix given | iForce of 3 or more) || (sysistax
						// code non-zero and different from the current code). Otherwise the
						// defaults from taxDetailDef1 stand.
						if (!(sTaxCodeParam.Equals(""))
						 | OK3
						 || iTaxCode != 0
						 && iTaxCode != Convert.ToInt32(taxDetailData["iTaxCode" + idx.ToString()])) {

							smtGetTaxType(idx.ToString());
							if (!OK3 && iTaxCode != 0 && iTaxCode != Convert.ToInt32(taxDetailData["iTaxCode" + idx.ToString()])) {
								taxDetailData["iTaxCode" + idx.ToString()] = iTaxCode;
							}

							// A tax code of -1, whether kept or taken from sysistax, makes the tax
							// set aside (-1) with no rate or price code.
							if (Convert.ToInt32(taxDetailData["iTaxCode" + idx.ToString()]) == -1) {
								taxDetailData["iApplicable" + idx.ToString()] = -1;
								if (!OK4) {
									taxDetailData["nRateVal" + idx.ToString()] = 0;
								}
								if (!OK5) {
									taxDetailData["iPriceCode" + idx.ToString()] = 0;
								}
							} else {
								// The rate table is tried first with the suffix, then with a blank
								// suffix for the same tax index and state. When neither record
								// exists, the setup's own rate and price code for iTaxCode are
								// used.
								if (!(sTaxCodeParam.Equals(""))) {
									_data.Find_Systrate((decimal)idx, taxDetailData["sState" + idx.ToString()].ToString().TrimEnd(), sTaxCodeParam);
									if (_data.systrate.RECNUM > 0) {
										taxDetailData["sSuffix" + idx.ToString()] = sTaxCodeParam;
									}
								} else {
									_data.systrate.Clear();
								}

								if (_data.systrate.RECNUM <= 0) {
									_data.Find_Systrate((decimal)idx, taxDetailData["sState" + idx.ToString()].ToString().TrimEnd(), "");
								}
								if (_data.systrate.RECNUM > 0) {
									if (!OK4) {
										taxDetailData["nRateVal" + idx.ToString()] = _data.systrate.RATE_VALS(iTaxCode);
									}
									if (!OK5) {
										taxDetailData["iPriceCode" + idx.ToString()] = _data.systrate.PRICE_CODES(iTaxCode);
									}
								} else {
									if (!OK4) {
										taxDetailData["nRateVal" + idx.ToString()] = Convert.ToDecimal(taxType["nRateVal" + iTaxCode.ToString()]);
									}
									if (!OK5) {
										taxDetailData["iPriceCode" + idx.ToString()] = Convert.ToInt32(taxType["iPriceCode" + iTaxCode.ToString()]);
									}
								}
							}

						}
					}
				}

				// Repeats the -1 rule for codes that reached this point from the defaults without
				// passing through the block above.
				if (Convert.ToInt32(taxDetailData["iTaxCode" + idx.ToString()]) == -1) {
					taxDetailData["iApplicable" + idx.ToString()] = -1;
					if (!OK4) {
						taxDetailData["nRateVal" + idx.ToString()] = 0;
					}
					if (!OK5) {
						taxDetailData["iPriceCode" + idx.ToString()] = 0;
					}
				}

				// Only applicable 'S' lines with a non-zero price code get a price. -1, -2 and -3
				// take samaster's AVERAGE_COST, STANDARD_COST and LAST_COST, and other codes take
				// samaster.PRICES; each is rounded to 2 places away from zero, so 12.345 becomes
				// 12.35. Without saOK the price is 0. Every other case clears the price code and
				// price unless iForce keeps them.
				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
					iPriceCode = Convert.ToInt32(taxDetailData["iPriceCode" + idx.ToString()]);
					if (sCSType.Equals("S") && iPriceCode != 0) {
						if (!OK5) {
							taxDetailData["iPriceCode" + idx.ToString()] = iPriceCode;
						}
						if (!OK6) {
							if (saOK) {
								switch (iPriceCode) {
									case -1:
										taxDetailData["nPrice" + idx.ToString()] = Math.Round(_data.samaster.AVERAGE_COST, 2, MidpointRounding.AwayFromZero);
										break;
									case -2:
										taxDetailData["nPrice" + idx.ToString()] = Math.Round(_data.samaster.STANDARD_COST, 2, MidpointRounding.AwayFromZero);
										break;
									case -3:
										taxDetailData["nPrice" + idx.ToString()] = Math.Round(_data.samaster.LAST_COST, 2, MidpointRounding.AwayFromZero);
										break;
									default:
										taxDetailData["nPrice" + idx.ToString()] = Math.Round(_data.samaster.PRICES(iPriceCode), 2, MidpointRounding.AwayFromZero);
										break;
								}
							} else {
								taxDetailData["nPrice" + idx.ToString()] = 0;
							}
						}
					} else {
						if (!OK5) {
							taxDetailData["iPriceCode" + idx.ToString()] = 0;
						}
						if (!OK6) {
							taxDetailData["nPrice" + idx.ToString()] = 0;
						}
					}
				} else {
					if (!OK5) {
						taxDetailData["iPriceCode" + idx.ToString()] = 0;
					}
					if (!OK6) {
						taxDetailData["nPrice" + idx.ToString()] = 0;
					}
				}
			}

			taxDetailData.AcceptChanges();
		}

		/// <summary>
		/// Loads the line's stored sysdttax records into taxDetailData, one per tax index, and
		/// takes the line totals from the detail buffer. Taxes not applicable by default, or every
		/// tax when sISTaxIncluded is 'Y', are cleared to -9. A missing record, or a tax code of 0
		/// or less, becomes an 'N/A' entry at -1 that keeps any stored exclusive amount.
		/// </summary>
		internal static void sctReadTaxDetailData(string sCSType, string sTranType, string sDocCode, decimal dDocLine, string sISTaxIncluded)
		{
			int idx;
			string sStateTaxID, sPriceCodeTaxID;

			sctSetDetailTaxFields(sTranType, out sStateTaxID, out sPriceCodeTaxID);

			for (idx = 1; idx <= 6; idx++) {
				if (Convert.ToInt32(taxDetailDef1["iApplicable" + idx.ToString()]) <= 0 || sISTaxIncluded.Equals("Y")) {
					taxDetailData["sState" + idx.ToString()] = "";
					taxDetailData["sSuffix" + idx.ToString()] = "";
					taxDetailData["iTaxCode" + idx.ToString()] = 0;
					taxDetailData["nRateVal" + idx.ToString()] = 0;
					taxDetailData["iPriceCode" + idx.ToString()] = 0;
					taxDetailData["nPrice" + idx.ToString()] = 0;
					taxDetailData["nAmount" + idx.ToString()] = 0;
					taxDetailData["nNRAmount" + idx.ToString()] = 0;
					taxDetailData["nExAmount" + idx.ToString()] = 0;
					taxDetailData["nRecovRateVal" + idx.ToString()] = 0;
					taxDetailData["sAmountOverride" + idx.ToString()] = "N";
					taxDetailData["sQtyOverrideFlag" + idx.ToString()] = "N";
					taxDetailData["nQtyOverride" + idx.ToString()] = 0;
					taxDetailData["iApplicable" + idx.ToString()] = -9;
				} else {
					_data.Find_Sysdttax(sTranType, sDocCode, dDocLine, (decimal)idx);

					if (_data.sysdttax.RECNUM <= 0 || _data.sysdttax.TAX_CODE <= 0M) {
						taxDetailData["sState" + idx.ToString()] = "N/A";
						taxDetailData["sSuffix" + idx.ToString()] = "";
						taxDetailData["iTaxCode" + idx.ToString()] = -1;
						taxDetailData["nRateVal" + idx.ToString()] = 0;
						taxDetailData["iPriceCode" + idx.ToString()] = 0;
						taxDetailData["nPrice" + idx.ToString()] = 0;
						taxDetailData["nAmount" + idx.ToString()] = 0;
						taxDetailData["nNRAmount" + idx.ToString()] = 0;
						if (_data.sysdttax.RECNUM > 0) {
							taxDetailData["nExAmount" + idx.ToString()] = _data.sysdttax.EX_AMOUNT;
						} else {
							taxDetailData["nExAmount" + idx.ToString()] = 0;
						}
						taxDetailData["nRecovRateVal" + idx.ToString()] = 0;
						taxDetailData["sAmountOverride" + idx.ToString()] = "N";
						taxDetailData["sQtyOverrideFlag" + idx.ToString()] = "N";
						taxDetailData["nQtyOverride" + idx.ToString()] = 0;
						taxDetailData["iApplicable" + idx.ToString()] = -1;

					} else {
						taxDetailData["sState" + idx.ToString()] = _data.sysdttax.STATE;
						taxDetailData["sSuffix" + idx.ToString()] = _data.sysdttax.SUFFIX;
						taxDetailData["iTaxCode" + idx.ToString()] = _data.sysdttax.TAX_CODE;
						taxDetailData["nRateVal" + idx.ToString()] = _data.sysdttax.RATE_VAL;
						taxDetailData["iPriceCode" + idx.ToString()] = _data.sysdttax.PRICE_CODE;
						taxDetailData["nPrice" + idx.ToString()] = _data.sysdttax.PRICE;
						taxDetailData["nAmount" + idx.ToString()] = _data.sysdttax.AMOUNT;
						taxDetailData["nNRAmount" + idx.ToString()] = _data.sysdttax.NR_AMOUNT;
						taxDetailData["nExAmount" + idx.ToString()] = _data.sysdttax.EX_AMOUNT;
						taxDetailData["nRecovRateVal" + idx.ToString()] = _data.sysdttax.RECOV_RATE_VAL;
						taxDetailData["sAmountOverride" + idx.ToString()] = _data.sysdttax.AMOUNT_OVERRIDE;
						taxDetailData["sQtyOverrideFlag" + idx.ToString()] = _data.sysdttax.QTY_OVERRIDE_F;
						taxDetailData["nQtyOverride" + idx.ToString()] = _data.sysdttax.QTY_OVERRIDE;
						taxDetailData["iApplicable" + idx.ToString()] = 1;
					}
				}
			}

			// Totals come from the detail record buffer that sTranType selects, not from summing
			// the tax records.
			taxDetailData["nTaxTotal"] = getTaxTotalDTL(sTranType);
			if (sCSType.Equals("S")) {
				taxDetailData["nNRTotal"] = getTaxNRTotalDTL(sTranType);
			}

			taxDetailData.AcceptChanges();
		}

		/// <summary>
		/// Forward entry: computes tax, gross, discount and nett from quantity and price, and
		/// always returns true.
		/// </summary>
		internal static bool sctEnterTaxDetailData(bool bCalcAll, bool bDoPopup, string sCSType, string sCSCode, string sISType, string sISCode, string sISWarehouse, string sBranch, decimal dLineQty, decimal dLinePrice, decimal dDiscPercent, out decimal dNett, out decimal dTax, out decimal dDiscount, out decimal dGross)
		{
			sctCalcTax(bCalcAll, sCSType, sISType, dLineQty, dLinePrice, dDiscPercent, out dNett, out dTax, out dDiscount, out dGross);
			return true;
		}

		/// <summary>
		/// Reverse entry: the bAdjExcl overload takes a tax-inclusive nett and returns the unit
		/// price through sctCalcExcl. It always returns true.
		/// </summary>
		internal static bool sctEnterTaxDetailData(bool bAdjExcl, bool bCalcAll, bool bDoPopup, string sCSType, string sCSCode, string sISType, string sISCode, string sISWarehouse, string sBranch, decimal dLineQty, out decimal dLinePrice, decimal dDiscPercent, decimal dNett, out decimal dTax, out decimal dDiscount, out decimal dGross)
		{
			sctCalcExcl(bCalcAll, sCSType, sISType, dLineQty, out dLinePrice, dDiscPercent, dNett, out dTax, out dDiscount, out dGross);
			return true;
		}

		/// <summary>
		/// Back-calculates the unit price from a tax-inclusive nett. It first estimates the
		/// exclusive amount: it takes out fixed tax (flat taxes, percentage taxes on a fixed
		/// nPrice, and kept overrides when bCalcAll is false), then divides the rest by one plus
		/// the sum of the remaining rates. It turns that into a unit price, runs sctCalcTax at that
		/// price, and sets the exclusive amount to nett minus the real tax, so the line reconciles
		/// exactly. Signs are stripped at the start and restored at the end.
		/// </summary>
		internal static void sctCalcExcl(bool bCalcAll,
		string sCSType,
		string sISType,
		decimal dLineQty,
		out decimal dLinePrice,
		decimal dDiscPercent,
		decimal dNett,
		out decimal dTax,
		out decimal dDiscount,
		out decimal dGross)
		{
			int idx;
			int realIdx;


			int[] iTaxIDOrderArr = new int[7];
			int[] iCalcOrderArr = new int[7];


			bool bIsChanging;

			decimal dUndiscTax;
			decimal dNonFlatPct;
			decimal dNewLinePrice;
			decimal dCalcNett;
			decimal dOldNett;
			decimal dOldTax;
			decimal dQtyForCalc;
			decimal dPriceUnit;
			decimal dPricingUnit = 0M;
			decimal dOldOutgoing;

			bool OK;
			OK = _data.syscont.SA_INSTALL.CompareTo("Y") == 0;
			if (OK) {
				OK = sctRecordInBuffer(_data.samaster);
			}

			bool bUsePrices;

			int taxTypeArg;
			taxTypeArg = sstArgAlloc(ref taxType, dtTaxType);

			smtGetTaxOrders(sCSType, ref iTaxIDOrderArr, ref iCalcOrderArr);

			// The discount arrives as a percentage (10 for 10%) and becomes a fraction here. It is
			// multiplied back by 100 wherever it is passed on.
			dDiscPercent = dDiscPercent / 100;

			bUsePrices = sctUsePriceUnit(sCSType, sISType);
			if (bUsePrices) {
				dPriceUnit = sCSType.Equals("C") ? _data.samaster.PRICING_UNIT : _data.saaltsup.COSTING_UNIT;
			} else {
				dPriceUnit = 1M;
			}


			// bIsChanging records a non-negative quantity and isPositive a non-negative nett. The
			// stored amounts below are made positive so the formulas work on magnitudes.
			bIsChanging = dLineQty >= 0M;
			bool isPositive = dNett >= 0M;

			// The line totals are saved here and restored near the end, so only the per-tax fields
			// and the outputs are changed by this routine.
			dOldTax = Convert.ToDecimal(taxDetailData["nTaxTotal"]);
			dOldNett = Convert.ToDecimal(taxDetailData["nNRTotal"]);

			for (idx = 1; idx <= 6; idx++) {
				realIdx = iCalcOrderArr[idx];
				if (realIdx != 0 && Convert.ToInt32(taxDetailData["iApplicable" + realIdx.ToString()]) > 0) {
					taxDetailData["nRateVal" + realIdx.ToString()] = Math.Abs(Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]));
					taxDetailData["nPrice" + realIdx.ToString()] = Math.Abs(Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]));
					taxDetailData["nAmount" + realIdx.ToString()] = Math.Abs(Convert.ToDecimal(taxDetailData["nAmount" + realIdx.ToString()]));
					taxDetailData["nNRAmount" + realIdx.ToString()] = Math.Abs(Convert.ToDecimal(taxDetailData["nNRAmount" + realIdx.ToString()]));
					taxDetailData["nQtyOverride" + realIdx.ToString()] = Math.Abs(Convert.ToDecimal(taxDetailData["nQtyOverride" + realIdx.ToString()]));
					taxDetailData["nRecovRateVal" + realIdx.ToString()] = Math.Abs(Convert.ToDecimal(taxDetailData["nRecovRateVal" + realIdx.ToString()]));
					taxDetailData["nExAmount" + realIdx.ToString()] = Math.Abs(Convert.ToDecimal(taxDetailData["nExAmount" + realIdx.ToString()]));
					taxDetailData.AcceptChanges();
				}
			}
			taxDetailData["nTaxTotal"] = Math.Abs(Convert.ToDecimal(taxDetailData["nTaxTotal"]));
			taxDetailData["nNRTotal"] = Math.Abs(Convert.ToDecimal(taxDetailData["nNRTotal"]));
			taxDetailData.AcceptChanges();

			dNett = Math.Abs(dNett);
			dLineQty = Math.Abs(dLineQty);


			dNonFlatPct = 0M;
			dUndiscTax = 0M;
			for (idx = 1; idx <= 6; idx++) {
				realIdx = iCalcOrderArr[idx];
				if (realIdx != 0 && Convert.ToInt32(taxDetailData["iApplicable" + realIdx.ToString()]) > 0) {
					smtGetTaxType(realIdx.ToString());
					if (!bUsePrices) {
						dPricingUnit = 1M;
					} else if (sCSType.Equals("S")) {
						dPricingUnit = _data.saaltsup.COSTING_UNIT;
					} else if (Convert.ToInt32(taxDetailData["iPriceCode" + realIdx.ToString()]) < 0) {
						dPricingUnit = _data.samaster.COSTING_UNIT;
					} else {
						dPricingUnit = _data.samaster.PRICING_UNIT;
					}
					if (taxDetailData["sQtyOverrideFlag" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")) {
						dQtyForCalc = Convert.ToDecimal(taxDetailData["nQtyOverride" + realIdx.ToString()]);
					} else {
						dQtyForCalc = dLineQty;
					}
					// Tax that does not scale with the line price is summed into dUndiscTax, and
					// the rates of the other taxes into dNonFlatPct. For example, a flat 1.50 per
					// unit on 4 units and a 10% tax give 6.00 and 0.10.
					if ((taxType["sPercentFlat"].ToString().TrimEnd().Equals("F") || (taxType["sPercentFlat"].ToString().TrimEnd().Equals("P") && Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]) != 0M) || (!bCalcAll && taxDetailData["sAmountOverride" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")))) {
						if (!bCalcAll && taxDetailData["sAmountOverride" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")) {
							dUndiscTax += Convert.ToDecimal(taxDetailData["nAmount" + realIdx.ToString()]);
						} else if (taxType["sPercentFlat"].ToString().TrimEnd().Equals("F")) {
							dUndiscTax += Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]) * dQtyForCalc / dPricingUnit;
						} else {
							dUndiscTax += Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]) * Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]) * dQtyForCalc / (100 * dPricingUnit);
						}
					} else {
						dNonFlatPct += Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]) / 100;
					}
				}
			}

			// Example: nett 116, fixed tax 6 and a 10% rate give (116 - 6) / 1.10 = 100 exclusive.
			// With quantity 4, price unit 1 and no discount, the trial unit price is 25.0000. A
			// negative estimate is floored at 0.
			dNewLinePrice = (dNett - dUndiscTax) / (dNonFlatPct + 1M);
			if (dNewLinePrice < 0M) {
				dNewLinePrice = 0M;
			}
			dNewLinePrice = Math.Round(dNewLinePrice * dPriceUnit / (1M - dDiscPercent) / dLineQty, 4, MidpointRounding.AwayFromZero);

			dCalcNett = dNett;
			// The forward calculation gives the real rounded tax, including cumulative effects
			// that the estimate ignores. Subtracting that tax from nett below puts any difference
			// into the price rather than into the total.
			sctCalcTax(bCalcAll, sCSType, sISType, dLineQty, dNewLinePrice, dDiscPercent * 100, out dCalcNett, out dTax, out dDiscount, out dGross);

			dNewLinePrice = dNett - dTax;
			// When the real tax exceeds the nett, the exclusive amount is set to 0 and the nett is
			// shared among the taxes by sctAdjustTaxDetailData. nTaxTotal is set to the computed
			// tax for that call, because the call scales from it, and is restored afterwards.
			if (dNewLinePrice < 0M) {
				dOldOutgoing = Convert.ToDecimal(taxDetailData["nTaxTotal"]);
				dNewLinePrice = 0M;

				taxDetailData["nTaxTotal"] = dTax;
				taxDetailData.AcceptChanges();

				if (sISType.Equals("S") & OK) {
					sctAdjustTaxDetailData(dNett, sCSType, sISType, _data.samaster.CODE, dLineQty, 1M, dDiscPercent * 100);
				} else {
					sctAdjustTaxDetailData(dNett, sCSType, sISType, "", dLineQty, 1M, dDiscPercent * 100);
				}
				dTax = dNett;

				taxDetailData["nTaxTotal"] = dOldOutgoing;
				taxDetailData.AcceptChanges();
			}

			// Every slot gets the exclusive amount. Applicable taxes are marked overridden, so a
			// later calculation with bCalcAll false keeps these amounts.
			for (idx = 1; idx <= 6; idx++) {
				taxDetailData["nExAmount" + idx.ToString()] = dNewLinePrice;
				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
					taxDetailData["sAmountOverride" + idx.ToString()] = "Y";
				}
				taxDetailData.AcceptChanges();
			}

			// Example: exclusive 100, discount fraction 0.1 and quantity 4 give an undiscounted
			// unit price of 27.777..., gross 111.11, discount 11.11, and a line price of 27.7778
			// per price unit of 1.
			dLinePrice = dNewLinePrice / (1M - dDiscPercent) / dLineQty;
			dGross = Math.Round(dLinePrice * dLineQty, 2, MidpointRounding.AwayFromZero);
			dLinePrice = Math.Round(dLinePrice * dPriceUnit, 4, MidpointRounding.AwayFromZero);
			dDiscount = Math.Round(dGross * dDiscPercent, 2, MidpointRounding.AwayFromZero);

			taxDetailData["nTaxTotal"] = dOldTax;
			taxDetailData["nNRTotal"] = dOldNett;
			taxDetailData.AcceptChanges();

			// Signs are put back. A negative nett negates the tax, gross, discount and per-tax
			// amounts, and a negative quantity negates the quantity overrides. The price and the
			// per-tax prices are negated only when exactly one of quantity and nett is negative,
			// so a negative quantity at a positive price still yields a negative nett.
			if (!bIsChanging || !isPositive) {
				if (bIsChanging != isPositive) {
					dLinePrice = 0M - dLinePrice;
				}

				if (!isPositive) {
					dTax = 0M - dTax;
					dGross = 0M - dGross;
					dDiscount = 0M - dDiscount;
				}

				for (idx = 1; idx <= 6; idx++) {
					realIdx = iCalcOrderArr[idx];
					if (realIdx != 0) {
						if (Convert.ToInt32(taxDetailData["iApplicable" + realIdx.ToString()]) > 0) {
							if (bIsChanging != isPositive) {
								taxDetailData["nPrice" + realIdx.ToString()] = (0M - Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]));
							}
							if (!isPositive) {
								taxDetailData["nAmount" + realIdx.ToString()] = (0M - Convert.ToDecimal(taxDetailData["nAmount" + realIdx.ToString()]));
								taxDetailData["nNRAmount" + realIdx.ToString()] = (0M - Convert.ToDecimal(taxDetailData["nNRAmount" + realIdx.ToString()]));
								taxDetailData["nExAmount" + realIdx.ToString()] = (0M - Convert.ToDecimal(taxDetailData["nExAmount" + realIdx.ToString()]));
								taxDetailData.AcceptChanges();
							}
							if (!bIsChanging) {
								taxDetailData["nQtyOverride" + realIdx.ToString()] = (0M - Convert.ToDecimal(taxDetailData["nQtyOverride" + realIdx.ToString()]));
								taxDetailData.AcceptChanges();
							}
						} else if (!bIsChanging) {
							taxDetailData["nExAmount" + realIdx.ToString()] = (0M - Convert.ToDecimal(taxDetailData["nExAmount" + realIdx.ToString()]));
							taxDetailData.AcceptChanges();
						}
					}
				}
			}

			sstArgFree(taxTypeArg, ref taxType, dtTaxType);

		}

		/// <summary>
		/// Back-calculates the discount percentage that turns a gross into a given tax-inclusive
		/// nett, using the same split of fixed tax and rates as sctCalcExcl. Example: gross 100,
		/// nett 103.50 and one 15% tax give 1 - 103.50 / 115 = 0.1. A result below 0 returns -1 and
		/// one above 1 returns -2, with tax and discount set to 0. Otherwise the forward
		/// calculation settles the tax, the discount becomes gross minus (nett minus tax), and the
		/// percentage returned is that discount over gross, times 100, to 2 places.
		/// </summary>
		internal static void sctCalcExclDisc(string sCSType,
		string sISType,
		decimal dLineQty,
		decimal dLinePrice,
		out decimal dDiscPercent,
		decimal dNett,
		out decimal dTax,
		out decimal dDiscount,
		decimal dGross)
		{
			int idx;
			int realIdx;

			int[] iTaxIDOrderArr = new int[7];
			int[] iCalcOrderArr = new int[7];


			bool bIsChanging;

			decimal dUndiscTax;
			decimal dNonFlatPct;
			decimal dDiscNewPct;
			decimal dCalcNett;
			decimal dQtyForCalc;
			decimal dPricingUnit;
			decimal dOldOutgoing;

			bool OK;
			OK = _data.syscont.SA_INSTALL.CompareTo("Y") == 0;
			if (OK) {
				OK = sctRecordInBuffer(_data.samaster);
			}

			bool bUsePrices;


			int taxTypeArg;
			taxTypeArg = sstArgAlloc(ref taxType, dtTaxType);

			// Fixed at true, so kept overrides are never counted as fixed tax in the split below,
			// and sctCalcTax recalculates every tax.
			bIsChanging = true;

			smtGetTaxOrders(sCSType, ref iTaxIDOrderArr, ref iCalcOrderArr);

			bUsePrices = sctUsePriceUnit(sCSType, sISType);
			if (bUsePrices) {
				if (sCSType.Equals("C")) {
					dPricingUnit = _data.samaster.PRICING_UNIT;
				} else {
					dPricingUnit = _data.saaltsup.COSTING_UNIT;
				}
			}

			dNonFlatPct = 0M;
			dUndiscTax = 0M;
			for (idx = 1; idx <= 6; idx++) {
				realIdx = iCalcOrderArr[idx];
				if (realIdx != 0 && Convert.ToInt32(taxDetailData["iApplicable" + realIdx.ToString()]) > 0) {
					smtGetTaxType(realIdx.ToString());
					if (!bUsePrices) {
						dPricingUnit = 1M;
					} else if (sCSType.Equals("S")) {
						dPricingUnit = _data.saaltsup.COSTING_UNIT;
					} else if (Convert.ToInt32(taxDetailData["iPriceCode" + realIdx.ToString()]) < 0) {
						dPricingUnit = _data.samaster.COSTING_UNIT;
					} else {
						dPricingUnit = _data.samaster.PRICING_UNIT;
					}
					if (taxDetailData["sQtyOverrideFlag" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")) {
						dQtyForCalc = Convert.ToDecimal(taxDetailData["nQtyOverride" + realIdx.ToString()]);
					} else {
						dQtyForCalc = dLineQty;
					}
					if ((taxType["sPercentFlat"].ToString().TrimEnd().Equals("F") || (taxType["sPercentFlat"].ToString().TrimEnd().Equals("P") && Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]) != 0M) || (!bIsChanging && taxDetailData["sAmountOverride" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")))) {
						if (!bIsChanging && taxDetailData["sAmountOverride" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")) {
							dUndiscTax += Convert.ToDecimal(taxDetailData["nAmount" + realIdx.ToString()]);
						} else if (taxType["sPercentFlat"].ToString().TrimEnd().Equals("F")) {
							dUndiscTax += Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]) * dQtyForCalc / dPricingUnit;
						} else {
							dUndiscTax += Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]) * Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]) * dQtyForCalc / (100 * dPricingUnit);
						}
					} else {
						dNonFlatPct += Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]) / 100;
					}
				}
			}

			// The base is gross times one plus the rates; this fraction is passed to sctCalcTax
			// multiplied by 100.
			dDiscPercent = Math.Round(1M - (dNett - dUndiscTax) / (dGross * (dNonFlatPct + 1M)), 4, MidpointRounding.AwayFromZero);
			if (dDiscPercent < 0M || dDiscPercent > 1M) {
				if (dDiscPercent < 0M) {
					dDiscPercent = -1M;
				} else {
					dDiscPercent = -2M;
				}
				dTax = 0M;
				dDiscount = 0M;
			} else {
				// sctCalcTax overwrites dGross with its own rounded gross, and the discount below
				// is measured against that value.
				sctCalcTax(bIsChanging, sCSType, sISType, dLineQty, dLinePrice, dDiscPercent * 100, out dCalcNett, out dTax, out dDiscount, out dGross);

				dDiscNewPct = dNett - dTax;
				if (dDiscNewPct < 0M) {
					// Same handling as in sctCalcExcl when the tax exceeds the nett: the taxes are
					// scaled to share the nett and nTaxTotal is restored afterwards.
					dOldOutgoing = Convert.ToDecimal(taxDetailData["nTaxTotal"]);
					dDiscNewPct = 0M;

					taxDetailData["nTaxTotal"] = dTax;
					taxDetailData.AcceptChanges();

					if (sISType.Equals("S") & OK) {
						sctAdjustTaxDetailData(dNett, sCSType, sISType, _data.samaster.CODE, dLineQty, 1M, dDiscPercent * 100);
					} else {
						sctAdjustTaxDetailData(dNett, sCSType, sISType, "", dLineQty, 1M, dDiscPercent * 100);
					}
					dTax = dNett;

					taxDetailData["nTaxTotal"] = dOldOutgoing;
					taxDetailData.AcceptChanges();
				}

				for (idx = 1; idx <= 6; idx++) {
					taxDetailData["nExAmount" + idx.ToString()] = dDiscNewPct;
					if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
						taxDetailData["sAmountOverride" + idx.ToString()] = "Y";
					}
					taxDetailData.AcceptChanges();
				}

				dDiscount = dGross - dDiscNewPct;
				dDiscPercent = Math.Round(dDiscount / dGross * 100, 2, MidpointRounding.AwayFromZero);
			}

			sstArgFree(taxTypeArg, ref taxType, dtTaxType);
		}

		/// <summary>
		/// Rescales the line's per-tax amounts so they add up to exactly dNewTax, then recomputes
		/// the non-recoverable amounts. Percentage taxes are scaled and flat taxes kept, unless
		/// every tax is flat or the cut needed exceeds the percentage total; in those cases all
		/// taxes are scaled by dNewTax over the current total. Rounding residue is then spread a
		/// cent at a time over the non-zero adjustable amounts.
		/// </summary>
		internal static void sctAdjustTaxDetailData(decimal dNewTax, string sCSType, string sISType, string sISCode, decimal dLineQty, decimal dLinePrice, decimal dDiscPercent)
		{
			int idx;
			bool bIsUnit;

			string[] sRecovType = new string[7];
			string[] sPercentFlat = new string[7];

			decimal dScale, dTotalFlatTax, dNewTaxTotal, dWorkingTotal;
			int taxTypeArg;
			taxTypeArg = sstArgAlloc(ref taxType, dtTaxType);

			// With a zero total there is nothing to scale from, so the line is recalculated. If
			// the taxes still total 0, each applicable tax is seeded with 1, so the scaling shares
			// dNewTax equally among them.
			if (Convert.ToDecimal(taxDetailData["nTaxTotal"]) == 0M) {
				decimal taxTotal, nrTotal, nettTotal, dGross;
				sctInitTaxDetailData(sCSType, sISType, sISCode, dLineQty, dLinePrice, dDiscPercent, out taxTotal, out nrTotal, out nettTotal, out dGross);
				for (idx = 1; idx <= 6; idx++) {
					if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
						taxDetailData["nTaxTotal"] = Convert.ToDecimal(taxDetailData["nTaxTotal"]) + Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]);
						taxDetailData.AcceptChanges();
					}
				}
				if (Convert.ToDecimal(taxDetailData["nTaxTotal"]) == 0) {
					for (idx = 1; idx <= 6; idx++) {
						if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
							taxDetailData["nAmount" + idx.ToString()] = 1;
							taxDetailData["nTaxTotal"] = Convert.ToDecimal(taxDetailData["nTaxTotal"]) + 1M;
							taxDetailData.AcceptChanges();
						}
					}
				}
			}

			dWorkingTotal = Convert.ToDecimal(taxDetailData["nTaxTotal"]) - dNewTax;

			bIsUnit = true;
			dTotalFlatTax = 0M;
			dNewTaxTotal = 0M;
			for (idx = 1; idx <= 6; idx++) {
				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
					smtGetTaxType(idx.ToString());
					if (Convert.ToBoolean(taxType["bIsValid"])) {
						sRecovType[idx] = taxType["sDefRecovType"].ToString().TrimEnd();
						sPercentFlat[idx] = taxType["sPercentFlat"].ToString().TrimEnd();

						if (taxType["sPercentFlat"].ToString().TrimEnd().Equals("F")) {
							dTotalFlatTax += Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]);
						} else {
							bIsUnit = false;
							dNewTaxTotal += Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]);
						}
					}
				}
			}

			// Example: a percentage tax of 10 and a flat tax of 5, total 15. For dNewTax 12 the
			// cut of 3 fits inside 10, so the percentage tax is scaled by (12 - 5) / 10 = 0.7 to
			// give 7. For dNewTax 3 the cut of 12 exceeds 10, so both are scaled by 3 / 15 = 0.2,
			// giving 2 and 1.
			if (!bIsUnit && dWorkingTotal > dNewTaxTotal) {
				bIsUnit = true;
			}

			if (bIsUnit) {
				dScale = dNewTax / Convert.ToDecimal(taxDetailData["nTaxTotal"]);
			} else {
				dScale = (dNewTax - dTotalFlatTax) / dNewTaxTotal;
			}

			dNewTaxTotal = 0M;
			for (idx = 1; idx <= 6; idx++) {
				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
					if (bIsUnit || sPercentFlat[idx].Equals("P")) {
						taxDetailData["nAmount" + idx.ToString()] = Math.Round(Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]) * dScale, 2, MidpointRounding.AwayFromZero);
						taxDetailData["sAmountOverride" + idx.ToString()] = "Y";
						taxDetailData.AcceptChanges();
					}
					dNewTaxTotal += Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]);
				}
			}

			// Residue left after rounding. For example, three taxes of 3.33 for dNewTax 10 leave
			// 0.01, which the loop adds to the first non-zero adjustable amount.
			dNewTaxTotal = dNewTax - dNewTaxTotal;
			while (dNewTaxTotal != 0M) {
				for (idx = 1; idx <= 6; idx++) {
					if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
						if (bIsUnit || sPercentFlat[idx].Equals("P")) {
							if (dNewTaxTotal != 0M && Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]) != 0M) {
								if (dNewTaxTotal > 0M) {
									taxDetailData["nAmount" + idx.ToString()] = (Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]) + 0.01M);
									dNewTaxTotal = dNewTaxTotal - 0.01M;
								} else {
									taxDetailData["nAmount" + idx.ToString()] = (Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]) - 0.01M);
									dNewTaxTotal = dNewTaxTotal + 0.01M;
								}
								taxDetailData.AcceptChanges();
							}
						}
					}
				}
			}

			// Non-recoverable amounts follow the adjusted amounts, using each tax's recovery type
			// from the setup and the line's recovery rate.
			for (idx = 1; idx <= 6; idx++) {
				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
					if (sCSType.Equals("C")) {
						taxDetailData["nNRAmount" + idx.ToString()] = 0;
						taxDetailData.AcceptChanges();
					}
					if (sCSType.Equals("S")) {
						taxDetailData["nNRAmount" + idx.ToString()] = sctCalcNRAmount(sRecovType[idx], Convert.ToDecimal(taxDetailData["nRecovRateVal" + idx.ToString()]), Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]));
						taxDetailData.AcceptChanges();
					}
				}
			}

			sstArgFree(taxTypeArg, ref taxType, dtTaxType);
		}

		/// <summary>
		/// True only for sISType 'S' when SA_INSTALL is 'Y' and the relevant record with a positive
		/// unit is in the buffer: samaster with PRICING_UNIT for 'C', and saaltsup with
		/// COSTING_UNIT otherwise. When it returns false, callers divide by 1.
		/// </summary>
		internal static bool sctUsePriceUnit(string sCSType, string sISType)
		{
			bool functionReturnValue;
			if (sCSType.Equals("C")) {
				functionReturnValue = sISType.Equals("S") && _data.syscont.SA_INSTALL.CompareTo("Y") == 0;
				if (functionReturnValue) {
					functionReturnValue = sctRecordInBuffer(_data.samaster);
					if (functionReturnValue) {
						functionReturnValue = _data.samaster.PRICING_UNIT > 0M;
					}
				}
			} else {
				functionReturnValue = sISType.Equals("S") && _data.syscont.SA_INSTALL.CompareTo("Y") == 0;
				if (functionReturnValue) {
					functionReturnValue = sctRecordInBuffer(_data.saaltsup);
					if (functionReturnValue) {
						functionReturnValue = _data.saaltsup.COSTING_UNIT > 0M;
					}
				}
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Computes each applicable tax for the line in calcOrder, so a cumulative tax sees the
		/// amounts of the taxes it builds on, then computes gross, discount and nett. Amounts
		/// marked overridden are kept unless bCalcAll is true. Flat taxes are rate times quantity
		/// over the pricing unit. Percentage taxes apply to the discounted line price, or to the
		/// tax's own nPrice for sISType 'S', plus cumulative amounts, rounded either per unit ('U')
		/// or on the extended value ('E'). dDiscPercent is a percentage.
		/// </summary>
		internal static void sctCalcTax(bool bCalcAll,
		string sCSType,
		string sISType,
		decimal dLineQty,
		decimal dLinePrice,
		decimal dDiscPercent,
		out decimal dNett,
		out decimal dTax,
		out decimal dDiscount,
		out decimal dGross)
		{
			int idx;
			int realIdx;

			int[] iTaxIDOrderArr = new int[7];
			int[] iCalcOrderArr = new int[7];

			int cumulPos;
			int cumulCnt = 0;
			int[] cumulIdx = new int[7];

			string sTaxGrossOnUnit = "";
			decimal dPricingUnit, dTaxPricingUnit, dQtyForCalc, dPercent, dCumulTotal, dTaxAmount, dDiscLineTotal, dTotal;
			bool bUsePrices;


			bool bIsUnit = true;

			bUsePrices = sctUsePriceUnit(sCSType, sISType);
			if (bUsePrices) {
				dPricingUnit = sCSType.Equals("C") ? _data.samaster.PRICING_UNIT : _data.saaltsup.COSTING_UNIT;
			} else {
				dPricingUnit = 1M;
			}

			int taxTypeArg;
			taxTypeArg = sstArgAlloc(ref taxType, dtTaxType);

			smtGetTaxOrders(sCSType, ref iTaxIDOrderArr, ref iCalcOrderArr);

			if (sCSType.Equals("C")) {
				// bIsUnit is always true here, so 'C' takes its rounding mode from
				// syscont.DR_TAX_ROUND, while 'S' always rounds on the extended value. Any other
				// mode leaves percentage taxes and the discount at 0.
				sTaxGrossOnUnit = bIsUnit ? _data.syscont.DR_TAX_ROUND : "";
			}
			if (sCSType.Equals("S")) {
				sTaxGrossOnUnit = "E";
			}
			dDiscPercent = dDiscPercent / 100;

			// don't calc tax if invalid tax uplift rate code
			for (idx = 1; idx <= 6; idx++) {
				// Non-applicable taxes are cleared first, because a cumulative tax below may sum
				// any slot, including these ones.
				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) <= 0) {
					taxDetailData["nAmount" + idx.ToString()] = 0;
					taxDetailData["nNRAmount" + idx.ToString()] = 0;
					taxDetailData["nExAmount" + idx.ToString()] = 0;
					taxDetailData.AcceptChanges();
				}
			}

			dNett = 0M;
			dTax = 0M;
			dDiscount = 0M;
			dGross = 0M;

			for (idx = 1; idx <= 6; idx++) {
				realIdx = iCalcOrderArr[idx];
				if (realIdx != 0 && Convert.ToInt32(taxDetailData["iApplicable" + realIdx.ToString()]) > 0) {
					smtGetTaxType(realIdx.ToString());
					// An overridden amount is added to dTax as it stands and keeps its 'Y' flag. A
					// recalculated amount has its flag set to 'N'.
					if (bCalcAll || !taxDetailData["sAmountOverride" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")) {
						if (taxDetailData["sQtyOverrideFlag" + realIdx.ToString()].ToString().TrimEnd().Equals("Y")) {
							dQtyForCalc = Convert.ToDecimal(taxDetailData["nQtyOverride" + realIdx.ToString()]);
						} else {
							dQtyForCalc = dLineQty;
						}
						if (taxType["sPercentFlat"].ToString().TrimEnd().Equals("F")) {
							dTaxAmount = Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]);
							// Example: rate 0.50, quantity 7 and pricing unit 1 give 3.50. A
							// maxValue of 0.40 caps that at 0.40 × 7 = 2.80.
							dTaxAmount = Math.Round(dTaxAmount * dQtyForCalc / dPricingUnit, 2, MidpointRounding.AwayFromZero);
							if (Convert.ToDecimal(taxType["nMaxValue"]) > 0M) {
								dTaxAmount = Math.Min(dTaxAmount, Convert.ToDecimal(taxType["nMaxValue"]) * dQtyForCalc);
							}
						} else {
							bool useCurrentPrice;
							dDiscLineTotal = dLinePrice;
							useCurrentPrice = true;
							// For sISType 'S', a non-zero tax-specific nPrice replaces the line
							// price and is not discounted. For 'C', such a price with a negative
							// price code uses samaster.COSTING_UNIT.
							if (sISType.Equals("S") && Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]) != 0M) {
								dDiscLineTotal = Convert.ToDecimal(taxDetailData["nPrice" + realIdx.ToString()]);
								useCurrentPrice = false;
							}
							dCumulTotal = 0M;
							// The cumulative amounts are already final for this line, because
							// smtGetTaxOrders placed those taxes earlier in the order.
							smtGetCumul(realIdx, ref cumulCnt, ref cumulIdx);
							for (cumulPos = 1; cumulPos <= cumulCnt; cumulPos++) {
								dCumulTotal += Convert.ToDecimal(taxDetailData["nAmount" + cumulIdx[cumulPos].ToString()]);
							}

							if (!bUsePrices) {
								dTaxPricingUnit = 1M;
							} else if (sCSType.Equals("S")) {
								dTaxPricingUnit = _data.saaltsup.COSTING_UNIT;
							} else if (!useCurrentPrice && Convert.ToDecimal(taxDetailData["iPriceCode" + realIdx.ToString()]) < 0M) {
								dTaxPricingUnit = _data.samaster.COSTING_UNIT;
							} else {
								dTaxPricingUnit = _data.samaster.PRICING_UNIT;
							}

							dTaxAmount = 0M;
							dPercent = Convert.ToDecimal(taxDetailData["nRateVal" + realIdx.ToString()]) / 100;
							// Per-unit mode: discounted unit price over the pricing unit, rounded,
							// plus the cumulative amount per line unit, times the rate, rounded,
							// capped at maxValue, then times quantity. Example: price 2.50, 10%
							// off, 15% rate, quantity 10 gives 2.25 × 0.15 = 0.3375, rounded to
							// 0.34, then × 10 = 3.40.
							if (sTaxGrossOnUnit.Equals("U")) {
								if (useCurrentPrice) {
									dDiscLineTotal = Math.Round((dDiscLineTotal - dDiscLineTotal * dDiscPercent) / dTaxPricingUnit, 2, MidpointRounding.AwayFromZero);
								} else {
									dDiscLineTotal = Math.Round(dDiscLineTotal / dTaxPricingUnit, 2, MidpointRounding.AwayFromZero);
								}
								dTaxAmount = Math.Round((dDiscLineTotal + dCumulTotal / dLineQty) * dPercent, 2, MidpointRounding.AwayFromZero);

								if (Convert.ToDecimal(taxType["nMaxValue"]) > 0M) {
									dTaxAmount = Math.Min(dTaxAmount, Convert.ToDecimal(taxType["nMaxValue"]));
								}

								dTaxAmount = Math.Round(dTaxAmount * dQtyForCalc, 2, MidpointRounding.AwayFromZero);
							}
							// Extended mode: the rate applies once to the whole discounted value
							// plus the cumulative amounts, and the cap is maxValue times quantity.
							// Same example: 25.00 less 2.50 = 22.50, × 0.15 = 3.375, rounded to
							// 3.38.
							if (sTaxGrossOnUnit.Equals("E")) {
								dDiscLineTotal = dDiscLineTotal * dQtyForCalc;
								if (useCurrentPrice) {
									dDiscLineTotal = dDiscLineTotal - dDiscLineTotal * dDiscPercent;
								}
								dTaxAmount = Math.Round((dDiscLineTotal / dTaxPricingUnit + dCumulTotal) * dPercent, 2, MidpointRounding.AwayFromZero);
								if (Convert.ToDecimal(taxType["nMaxValue"]) > 0M) {
									dTaxAmount = Math.Min(dTaxAmount, Convert.ToDecimal(taxType["nMaxValue"]) * dQtyForCalc);
								}
							}
						}
						taxDetailData["sAmountOverride" + realIdx.ToString()] = "N";
						taxDetailData["nAmount" + realIdx.ToString()] = dTaxAmount;
						taxDetailData.AcceptChanges();
						dTax = dTax + dTaxAmount;
					} else {
						dTax = dTax + Convert.ToDecimal(taxDetailData["nAmount" + realIdx.ToString()]);
					}
					// 'C' lines carry no non-recoverable amount. 'S' lines get one from the
					// setup's recovery type and the line's recovery rate.
					if (sCSType.Equals("C")) {
						taxDetailData["nNRAmount" + realIdx.ToString()] = 0;
						taxDetailData.AcceptChanges();
					}
					if (sCSType.Equals("S")) {
						taxDetailData["nNRAmount" + realIdx.ToString()] = sctCalcNRAmount(taxType["sDefRecovType"].ToString().TrimEnd(), Convert.ToDecimal(taxDetailData["nRecovRateVal" + realIdx.ToString()]), Convert.ToDecimal(taxDetailData["nAmount" + realIdx.ToString()]));
						taxDetailData.AcceptChanges();
					}
				}
			}

			// Gross excludes taxes. For example, quantity 10 at 2.50 per price unit of 1 is 25.00.
			dGross = Math.Round(dLineQty * dLinePrice / dPricingUnit, 2, MidpointRounding.AwayFromZero);

			// 'U' rounds the discount per unit before multiplying by quantity, while 'E' rounds
			// once on the whole gross. With 10 at 2.50 and 10% off, both give 2.50, but the two
			// modes can differ by cents.
			if (sTaxGrossOnUnit.Equals("U")) {
				dDiscount = Math.Round(dLinePrice * dDiscPercent / dPricingUnit, 2, MidpointRounding.AwayFromZero);
				dDiscount = Math.Round(dDiscount * dLineQty, 2, MidpointRounding.AwayFromZero);
			}
			if (sTaxGrossOnUnit.Equals("E")) {
				dDiscount = dLinePrice * dLineQty / dPricingUnit;
				dDiscount = Math.Round(dDiscount * dDiscPercent, 2, MidpointRounding.AwayFromZero);
			}

			// Every tax slot, applicable or not, records the same exclusive amount, gross minus
			// discount.
			dNett = dGross - dDiscount + dTax;
			dTotal = dGross - dDiscount;
			for (idx = 1; idx <= 6; idx++) {
				taxDetailData["nExAmount" + idx.ToString()] = dTotal;
			}
			taxDetailData.AcceptChanges();

			sstArgFree(taxTypeArg, ref taxType, dtTaxType);
		}

		/// <summary>
		/// Returns the part of a tax that is not recovered, and 0 for an unknown type. Example for
		/// 'P': tax 20 with recovery 75 gives 20 × 25 / 100 = 5.00. For 'A': tax 20 with 30
		/// recovered gives 0.
		/// </summary>
		internal static decimal sctCalcNRAmount(string sRecovType, decimal dRecovValue, decimal dTax)
		{
			decimal dNRTax;
			dNRTax = 0M;
			switch (sRecovType) {
				case "N":
					//no recovery - add all tax onto invoice
					dNRTax = dTax;
					break;
				case "F":
					// full recovery - tax not included in invoice
					dNRTax = 0M;
					break;
				case "A":
					// absolute recovery - deduct a set amount from the tax raised
					dNRTax = Math.Max(0M, dTax - dRecovValue);
					break;
				case "P":
					// percentage recovery - deduct a percentage from the tax raised
					dNRTax = Math.Round((dTax * (100M - dRecovValue) / 100M), 2, MidpointRounding.AwayFromZero);
					break;
			}
			return dNRTax;
		}

		internal static void sctWriteTaxDetailData(string sTranType, string sDocCode, decimal dDocLine, bool bReInit, DateTime dDateRaised, int iPeriodRaised, int iYearRaised, string sCreditorDebtor, string sExchangeCode, decimal dExchangeRate, string sBranch, string sAdjNote, string sExportDebtor, string sDissection, decimal dPrivatePercent, string sBasCode, string sTaxType)
		{
			string sTaxFieldName, sNRTaxFieldName;

			// Looks up the field names for sTranType and hands off to the full overload.
			sctSetDetailTaxFields(sTranType, out sTaxFieldName, out sNRTaxFieldName);
			sctWriteTaxDetailData(sTranType, sDocCode, dDocLine, sTaxFieldName, sNRTaxFieldName, bReInit, dDateRaised, iPeriodRaised, iYearRaised, sCreditorDebtor, sExchangeCode, dExchangeRate, sBranch, sAdjNote, sExportDebtor, sDissection, dPrivatePercent, sBasCode, sTaxType);
		}

		/// <summary>
		/// Saves the line's per-tax values as sysdttax records keyed by transaction type, document,
		/// line and tax index, and keeps taxHeaderData and the detail buffer's totals in step. For
		/// each tax, the stored record's amounts are first taken out of the header (and, unless
		/// bReInit, out of the line totals), then the new amounts are added back after saving, so
		/// saving a line again does not count it twice. Non-recoverable amounts are carried only
		/// for transaction types flagged 'I'.
		/// </summary>
		internal static void sctWriteTaxDetailData(string sTranType, string sDocCode, decimal dDocLine, string sTaxFieldName, string sNRTaxFieldName, bool bReInit, DateTime dDateRaised, int iPeriodRaised, int iYearRaised, string sCreditorDebtor, string sExchangeCode, decimal dExchangeRate, string sBranch, string sAdjNote, string sExportDebtor, string sDissection, decimal dPrivatePercent, string sBasCode, string sTaxType)
		{
			int idx;
			string sInOut, sPosNeg, sReportType;

			// Convert.ToBoolean(1) is true, so sCountry always takes syscont.COUNTRY.
			string sCountry = Convert.ToBoolean(1) ? _data.syscont.COUNTRY : "";

			sctSetTaxDetailFlags(sTranType, out sInOut, out sPosNeg, out sReportType);

			for (idx = 1; idx <= 6; idx++) {
				_data.Find_Sysdttax(sTranType, sDocCode, dDocLine, (decimal)idx);
				if (_data.sysdttax.RECNUM > 0) {
					// Example: header tax 1 at 30, with this line's old record at 5, drops to 25
					// here and rises to 32 when the new amount of 7 is added below.
					taxHeaderData["nTaxAmount" + idx.ToString()] = Convert.ToDecimal(taxHeaderData["nTaxAmount" + idx.ToString()]) - _data.sysdttax.AMOUNT;
					if (!bReInit) {
						taxDetailData["nTaxTotal"] = Convert.ToDecimal(taxDetailData["nTaxTotal"]) - _data.sysdttax.AMOUNT;
					}
					if (sInOut.Equals("I")) {
						taxHeaderData["nTaxNRAmount" + idx.ToString()] = Convert.ToDecimal(taxHeaderData["nTaxNRAmount" + idx.ToString()]) - _data.sysdttax.NR_AMOUNT;
						if (!bReInit) {
							taxDetailData["nNRTotal"] = Convert.ToDecimal(taxDetailData["nNRTotal"]) - _data.sysdttax.NR_AMOUNT;
						}
					}
					taxDetailData.AcceptChanges();
					taxHeaderData.AcceptChanges();
				}

				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) <= 0) {
					// A tax not applicable on the line still gets an 'N/A' record when the header
					// marks it exempt (-1), or, for country 'AUS', whenever the header does not
					// mark it -9. Otherwise any stored record for it is deleted.
					if (Convert.ToInt32(taxHeaderData["iApplicable" + idx.ToString()]) == -1 || (sCountry.Equals("AUS") && Convert.ToInt32(taxHeaderData["iApplicable" + idx.ToString()]) != -9)) {
						// Reread refreshes an existing record before it is changed. A missing
						// record is started from a cleared buffer with its key fields set.
						if (_data.sysdttax.RECNUM > 0) {
							_data.sysdttax.Reread();
						} else {
							_data.sysdttax.Clear();
							_data.sysdttax.TRAN_TYPE = sTranType;
							_data.sysdttax.CODE = sDocCode;
							_data.sysdttax.LINE = dDocLine;
							_data.sysdttax.TAX_INDEX_NO = (decimal)idx;
						}
						_data.sysdttax.STATE = "N/A";
						_data.sysdttax.SUFFIX = "";
						_data.sysdttax.TAX_CODE = -1;
						_data.sysdttax.RATE_VAL = 0;
						_data.sysdttax.PRICE_CODE = 0;
						_data.sysdttax.PRICE = 0;
						_data.sysdttax.AMOUNT = 0;
						_data.sysdttax.NR_AMOUNT = 0;
						_data.sysdttax.RECOV_RATE_VAL = 0;
						_data.sysdttax.AMOUNT_OVERRIDE = "";
						_data.sysdttax.QTY_OVERRIDE_F = "";
						_data.sysdttax.QTY_OVERRIDE = 0;
						_data.sysdttax.DATE_RAISED = dDateRaised.Date;
						_data.sysdttax.PERIOD_RAISED = iPeriodRaised;
						_data.sysdttax.YEAR_RAISED = iYearRaised;
						_data.sysdttax.CREDITOR_DEBTOR = sCreditorDebtor;
						_data.sysdttax.EXCHANGE_CODE = sExchangeCode;
						_data.sysdttax.EXCHANGE_RATE = dExchangeRate;
						_data.sysdttax.IN_OUT = sInOut;
						_data.sysdttax.POS_NEG = sPosNeg;
						_data.sysdttax.REPORT_TYPE = sReportType;
						_data.sysdttax.BRANCH = sBranch;
						_data.sysdttax.EX_AMOUNT = Convert.ToDecimal(taxDetailData["nExAmount" + idx.ToString()]);

						// The six extra reporting fields are kept only for country 'AUS' and
						// blanked otherwise.
						if (sCountry.Equals("AUS")) {
							_data.sysdttax.ADJ_NOTE = sAdjNote;
							_data.sysdttax.EXPORT_DEBTOR = sExportDebtor;
							_data.sysdttax.DISSECTION = sDissection;
							_data.sysdttax.PRIVATE_PERCENT = dPrivatePercent;
							_data.sysdttax.BAS_CODE = sBasCode;
							_data.sysdttax.TAX_TYPE = sTaxType;
						} else {
							_data.sysdttax.ADJ_NOTE = "";
							_data.sysdttax.EXPORT_DEBTOR = "";
							_data.sysdttax.DISSECTION = "";
							_data.sysdttax.PRIVATE_PERCENT = 0;
							_data.sysdttax.BAS_CODE = "";
							_data.sysdttax.TAX_TYPE = "";
						}
						_data.sysdttax.Save();
					}
					else if (_data.sysdttax.RECNUM > 0) {
						_data.sysdttax.Reread();
						_data.sysdttax.Delete();
					}
				} else {
					if (_data.sysdttax.RECNUM > 0) {
						_data.sysdttax.Reread();
					} else {
						_data.sysdttax.Clear();
						_data.sysdttax.TRAN_TYPE = sTranType;
						_data.sysdttax.CODE = sDocCode;
						_data.sysdttax.LINE = dDocLine;
						_data.sysdttax.TAX_INDEX_NO = (decimal)idx;
					}
					_data.sysdttax.STATE = taxDetailData["sState" + idx.ToString()].ToString().TrimEnd();
					_data.sysdttax.SUFFIX = taxDetailData["sSuffix" + idx.ToString()].ToString().TrimEnd();
					_data.sysdttax.TAX_CODE = Convert.ToInt32(taxDetailData["iTaxCode" + idx.ToString()]);
					_data.sysdttax.RATE_VAL = Convert.ToDecimal(taxDetailData["nRateVal" + idx.ToString()]);
					_data.sysdttax.PRICE_CODE = Convert.ToInt32(taxDetailData["iPriceCode" + idx.ToString()]);
					_data.sysdttax.PRICE = Convert.ToDecimal(taxDetailData["nPrice" + idx.ToString()]);
					_data.sysdttax.AMOUNT = Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]);
					_data.sysdttax.AMOUNT_OVERRIDE = taxDetailData["sAmountOverride" + idx.ToString()].ToString().TrimEnd();
					_data.sysdttax.QTY_OVERRIDE_F = taxDetailData["sQtyOverrideFlag" + idx.ToString()].ToString().TrimEnd();
					_data.sysdttax.QTY_OVERRIDE = Convert.ToDecimal(taxDetailData["nQtyOverride" + idx.ToString()]);
					_data.sysdttax.DATE_RAISED = dDateRaised.Date;
					_data.sysdttax.PERIOD_RAISED = iPeriodRaised;
					_data.sysdttax.YEAR_RAISED = iYearRaised;
					_data.sysdttax.CREDITOR_DEBTOR = sCreditorDebtor;
					_data.sysdttax.EXCHANGE_CODE = sExchangeCode;
					_data.sysdttax.EXCHANGE_RATE = dExchangeRate;
					_data.sysdttax.IN_OUT = sInOut;
					_data.sysdttax.POS_NEG = sPosNeg;
					_data.sysdttax.REPORT_TYPE = sReportType;
					_data.sysdttax.BRANCH = sBranch;
					_data.sysdttax.EX_AMOUNT = Convert.ToDecimal(taxDetailData["nExAmount" + idx.ToString()]);
					// Only 'I' transaction types store a non-recoverable amount and recovery rate.
					// Other types store 0.
					if (sInOut.Equals("I")) {
						_data.sysdttax.NR_AMOUNT = Convert.ToDecimal(taxDetailData["nNRAmount" + idx.ToString()]);
						_data.sysdttax.RECOV_RATE_VAL = Convert.ToDecimal(taxDetailData["nRecovRateVal" + idx.ToString()]);
					} else {
						_data.sysdttax.NR_AMOUNT = 0;
						_data.sysdttax.RECOV_RATE_VAL = 0;
					}

					if (sCountry.Equals("AUS")) {
						_data.sysdttax.ADJ_NOTE = sAdjNote;
						_data.sysdttax.EXPORT_DEBTOR = sExportDebtor;
						_data.sysdttax.DISSECTION = sDissection;
						_data.sysdttax.PRIVATE_PERCENT = dPrivatePercent;
						_data.sysdttax.BAS_CODE = sBasCode;
						_data.sysdttax.TAX_TYPE = sTaxType;
					} else {
						_data.sysdttax.ADJ_NOTE = "";
						_data.sysdttax.EXPORT_DEBTOR = "";
						_data.sysdttax.DISSECTION = "";
						_data.sysdttax.PRIVATE_PERCENT = 0;
						_data.sysdttax.BAS_CODE = "";
						_data.sysdttax.TAX_TYPE = "";
					}
					_data.sysdttax.Save();

					// The values just saved, rather than taxDetailData, are added back, so the
					// totals match what is on file.
					taxHeaderData["nTaxAmount" + idx.ToString()] = Convert.ToDecimal(taxHeaderData["nTaxAmount" + idx.ToString()]) + _data.sysdttax.AMOUNT;
					taxDetailData["nTaxTotal"] = Convert.ToDecimal(taxDetailData["nTaxTotal"]) + _data.sysdttax.AMOUNT;
					if (sInOut.Equals("I")) {
						taxHeaderData["nTaxNRAmount" + idx.ToString()] = Convert.ToDecimal(taxHeaderData["nTaxNRAmount" + idx.ToString()]) + _data.sysdttax.NR_AMOUNT;
						taxDetailData["nNRTotal"] = Convert.ToDecimal(taxDetailData["nNRTotal"]) + _data.sysdttax.NR_AMOUNT;
					}
					taxDetailData.AcceptChanges();
					taxHeaderData.AcceptChanges();
				}
			}

			// The header total swaps the line's old total, read from the detail buffer, for its
			// new one. setTaxTotalDTL then writes the new total into that buffer, so this read has
			// to come first.
			taxHeaderData["nTaxTotal"] = Convert.ToDecimal(taxHeaderData["nTaxTotal"]) - getTaxTotalDTL(sTranType) + Convert.ToDecimal(taxDetailData["nTaxTotal"]);
			if (sInOut.Equals("I")) {
				taxHeaderData["nTaxNRTotal"] = Convert.ToDecimal(taxHeaderData["nTaxNRTotal"]) - getTaxNRTotalDTL(sTranType) + Convert.ToDecimal(taxDetailData["nNRTotal"]);
			}

			taxHeaderData.AcceptChanges();

			setTaxTotalDTL(sTranType, Convert.ToDecimal(taxDetailData["nTaxTotal"]));
			if (sInOut.Equals("I")) {
				setTaxNRTotalDTL(sTranType, Convert.ToDecimal(taxDetailData["nNRTotal"]));
			}
		}

		/// <summary>
		/// Reads the line tax total from the detail buffer for sTranType: sodetail for SO, ardetail
		/// for DI and DC, arhisdet for DD and DJ, and apglint for CI, CC, CD and CJ. Other types
		/// give 0.
		/// </summary>
		internal static decimal getTaxTotalDTL(string sTranType)
		{
			decimal functionReturnValue;
			functionReturnValue = 0.00M;

			switch (sTranType) {
				case "SO":
					functionReturnValue = _data.sodetail.TAX;
					break;
				case "DI":
				case "DC":
					functionReturnValue = _data.ardetail.TAX;
					break;
				case "DD":
				case "DJ":
					functionReturnValue = _data.arhisdet.TAX;
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					functionReturnValue = _data.apglint.TAX_AMOUNT;
					break;
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Only the CI, CC, CD and CJ types have a line non-recoverable total. Other types give 0.
		/// </summary>
		internal static decimal getTaxNRTotalDTL(string sTranType)
		{
			decimal functionReturnValue = 0.00M;

			if (sTranType == "CI" || sTranType == "CC" || sTranType == "CD" || sTranType == "CJ") {
				functionReturnValue = _data.apglint.TAX_NR_AMOUNT;
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Writes to the same buffer that getTaxTotalDTL reads. Other types are ignored.
		/// </summary>
		internal static void setTaxTotalDTL(string sTranType, decimal nTaxTotal)
		{
			switch (sTranType) {
				case "SO":
					_data.sodetail.TAX = nTaxTotal;
					break;
				case "DI":
				case "DC":
					_data.ardetail.TAX = nTaxTotal;
					break;
				case "DD":
				case "DJ":
					_data.arhisdet.TAX = nTaxTotal;
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					_data.apglint.TAX_AMOUNT = nTaxTotal;
					break;
			}
		}

		/// <summary>
		/// Counterpart of getTaxNRTotalDTL. Other types are ignored.
		/// </summary>
		internal static void setTaxNRTotalDTL(string sTranType, decimal nTaxNRTotal)
		{
			if (sTranType == "CI" || sTranType == "CC" || sTranType == "CD" || sTranType == "CJ") {
				_data.apglint.TAX_NR_AMOUNT = nTaxNRTotal;
			}
		}

		//TaxProcs_STA FUNCTIONS

		//TaxProcs_DATA FUNCTIONS
		private static void sctSetTaxDetailFlags(string sTranType,
				out string sInOut,
				out string sPosNeg,
				out string sReportType)
		{
			// Maps a transaction type to the IN_OUT, POS_NEG and REPORT_TYPE values stored on each
			// sysdttax record. Of these, only the 'I' value changes behaviour in this class, where
			// it enables non-recoverable amounts. Unknown types give empty strings, so nothing
			// non-recoverable is written for them.
			switch (sTranType) {
				case "DI":
					sInOut = "O";
					sPosNeg = "P";
					sReportType = "";
					break;
				case "DC":
					sInOut = "O";
					sPosNeg = "N";
					sReportType = "";
					break;
				case "DD":
					sInOut = "O";
					sPosNeg = "P";
					sReportType = "R";
					break;
				case "DJ":
					sInOut = "O";
					sPosNeg = "N";
					sReportType = "R";
					break;
				case "ST":
					sInOut = "O";
					sPosNeg = "P";
					sReportType = "";
					break;
				case "CI":
					sInOut = "I";
					sPosNeg = "P";
					sReportType = "";
					break;
				case "CC":
					sInOut = "I";
					sPosNeg = "N";
					sReportType = "";
					break;
				case "CD":
					sInOut = "I";
					sPosNeg = "P";
					sReportType = "R";
					break;
				case "CJ":
					sInOut = "I";
					sPosNeg = "N";
					sReportType = "R";
					break;
				case "PO":
					sInOut = "I";
					sPosNeg = "P";
					sReportType = "P";
					break;
				case "PC":
					sInOut = "I";
					sPosNeg = "N";
					sReportType = "P";
					break;
				case "PH":
					sInOut = "I";
					sPosNeg = "P";
					sReportType = "";
					break;
				case "SO":
					sInOut = "O";
					sPosNeg = "P";
					sReportType = "S";
					break;
				case "SQ":
					sInOut = "O";
					sPosNeg = "P";
					sReportType = "";
					break;
				case "BI":
					sInOut = "O";
					sPosNeg = "P";
					sReportType = "R";
					break;
				case "BX":
					sInOut = "I";
					sPosNeg = "P";
					sReportType = "R";
					break;
				case "BP":
					sInOut = "I";
					sPosNeg = "P";
					sReportType = "";
					break;
				case "LB":
					sInOut = "O";
					sPosNeg = "P";
					sReportType = "";
					break;
				default:
					sInOut = "";
					sPosNeg = "";
					sReportType = "";
					break;
			}
		}

		internal static void sctSetDetailTaxFields(string sTranType, out string sTaxTotalField, out string sTaxNRTotalField)
		{
			// Names the line tax total and non-recoverable total fields for each transaction type,
			// blank where a type has no such field.
			switch (sTranType) {
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
				case "SO":
				case "SQ":
				case "LB":
					sTaxTotalField = "TAX";
					sTaxNRTotalField = "";
					break;
				case "ST":
					sTaxTotalField = "LINE_TAX";
					sTaxNRTotalField = "";
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
				case "PH":
					sTaxTotalField = "TAX_AMOUNT";
					sTaxNRTotalField = "TAX_NR_AMOUNT";
					break;
				case "PC":
				case "PO":
					sTaxTotalField = "OS_TAX";
					sTaxNRTotalField = "OS_NR_TAX";
					break;
				default:
					sTaxTotalField = "";
					sTaxNRTotalField = "";
					break;
			}
		}

		internal static void sctSetHeaderTaxFields(string sTranType, out string sTaxExemptionField, out string sTaxAmountField, out string sTaxTotalField, out string sTaxNRAmountField, out string sTaxNRTotalField, out string sTaxDelStateField)
		{
			// Names the header fields for each transaction type: exemption, per-tax amount, total,
			// non-recoverable amount and total, and delivery state. A blank name means the type
			// has no such field.
			switch (sTranType) {
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
				case "ST":
				case "SO":
				case "SQ":
					sTaxExemptionField = "TAX_EXEMPTION";
					sTaxAmountField = "TAX_AMOUNT";
					sTaxTotalField = "TAX";
					sTaxNRAmountField = "";
					sTaxNRTotalField = "";
					sTaxDelStateField = "TAX_DEL_STATE";
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
				case "BP":
					sTaxExemptionField = "TAX_EXEMPTION";
					sTaxAmountField = "TAX_AMOUNT";
					sTaxTotalField = "TAX_AMOUNT";
					sTaxNRAmountField = "TAX_NR_AMOUNT";
					sTaxNRTotalField = "TAX_NR_AMOUNT";
					sTaxDelStateField = "TAX_DEL_STATE";
					break;
				case "PC":
				case "PO":
					sTaxExemptionField = "TAX_EXEMPTION";
					sTaxAmountField = "TAX_AMOUNT";
					sTaxTotalField = "TAX";
					sTaxNRAmountField = "TAX_NR_AMOUNT";
					sTaxNRTotalField = "TAX_NR_AMOUNT";
					sTaxDelStateField = "TAX_DEL_STATE";
					break;
				case "PH":
					sTaxExemptionField = "";
					sTaxAmountField = "";
					sTaxTotalField = "TAX_AMOUNT";
					sTaxNRAmountField = "";
					sTaxNRTotalField = "TAX_NR_AMOUNT";
					sTaxDelStateField = "";
					break;
				case "BI":
				case "BX":
					sTaxExemptionField = "";
					sTaxAmountField = "";
					sTaxTotalField = "TAX";
					sTaxNRAmountField = "";
					sTaxNRTotalField = "TAX_NR_AMOUNT";
					sTaxDelStateField = "";
					break;
				case "LB":
					sTaxExemptionField = "TAX_EXEMPTION";
					sTaxAmountField = "TAX_AMOUNT";
					sTaxTotalField = "TAX";
					sTaxNRAmountField = "";
					sTaxNRTotalField = "";
					sTaxDelStateField = "";
					break;
				default:
					sTaxExemptionField = "";
					sTaxAmountField = "";
					sTaxTotalField = "";
					sTaxNRAmountField = "";
					sTaxNRTotalField = "";
					sTaxDelStateField = "";
					break;
			}
		}

		internal static void setTaxExemption(string sTranType, int iIdx, string sTaxExemption)
		{
			// Writes one exemption slot to the header buffer for sTranType: soheader for SO,
			// artrans for DI, DC, DD and DJ, and aptrans for CI, CC, CD and CJ. Other types, and
			// indexes outside 1 to 6, change nothing.
			switch (sTranType) {
				case "SO":
					if (iIdx == 1) { _data.soheader.TAX_EXEMPTION1 = sTaxExemption; }
					if (iIdx == 2) { _data.soheader.TAX_EXEMPTION2 = sTaxExemption; }
					if (iIdx == 3) { _data.soheader.TAX_EXEMPTION3 = sTaxExemption; }
					if (iIdx == 4) { _data.soheader.TAX_EXEMPTION4 = sTaxExemption; }
					if (iIdx == 5) { _data.soheader.TAX_EXEMPTION5 = sTaxExemption; }
					if (iIdx == 6) { _data.soheader.TAX_EXEMPTION6 = sTaxExemption; }
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					if (iIdx == 1) { _data.artrans.TAX_EXEMPTION1 = sTaxExemption; }
					if (iIdx == 2) { _data.artrans.TAX_EXEMPTION2 = sTaxExemption; }
					if (iIdx == 3) { _data.artrans.TAX_EXEMPTION3 = sTaxExemption; }
					if (iIdx == 4) { _data.artrans.TAX_EXEMPTION4 = sTaxExemption; }
					if (iIdx == 5) { _data.artrans.TAX_EXEMPTION5 = sTaxExemption; }
					if (iIdx == 6) { _data.artrans.TAX_EXEMPTION6 = sTaxExemption; }
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					if (iIdx == 1) { _data.aptrans.TAX_EXEMPTION1 = sTaxExemption; }
					if (iIdx == 2) { _data.aptrans.TAX_EXEMPTION2 = sTaxExemption; }
					if (iIdx == 3) { _data.aptrans.TAX_EXEMPTION3 = sTaxExemption; }
					if (iIdx == 4) { _data.aptrans.TAX_EXEMPTION4 = sTaxExemption; }
					if (iIdx == 5) { _data.aptrans.TAX_EXEMPTION5 = sTaxExemption; }
					if (iIdx == 6) { _data.aptrans.TAX_EXEMPTION6 = sTaxExemption; }
					break;
			}
		}

		internal static void setTaxAmount(string sTranType, int iIdx, decimal nTaxAmount)
		{
			// Same routing as setTaxExemption, applied to the per-tax amount.
			switch (sTranType) {
				case "SO":
					if (iIdx == 1) { _data.soheader.TAX_AMOUNT1 = nTaxAmount; }
					if (iIdx == 2) { _data.soheader.TAX_AMOUNT2 = nTaxAmount; }
					if (iIdx == 3) { _data.soheader.TAX_AMOUNT3 = nTaxAmount; }
					if (iIdx == 4) { _data.soheader.TAX_AMOUNT4 = nTaxAmount; }
					if (iIdx == 5) { _data.soheader.TAX_AMOUNT5 = nTaxAmount; }
					if (iIdx == 6) { _data.soheader.TAX_AMOUNT6 = nTaxAmount; }
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					if (iIdx == 1) { _data.artrans.TAX_AMOUNT1 = nTaxAmount; }
					if (iIdx == 2) { _data.artrans.TAX_AMOUNT2 = nTaxAmount; }
					if (iIdx == 3) { _data.artrans.TAX_AMOUNT3 = nTaxAmount; }
					if (iIdx == 4) { _data.artrans.TAX_AMOUNT4 = nTaxAmount; }
					if (iIdx == 5) { _data.artrans.TAX_AMOUNT5 = nTaxAmount; }
					if (iIdx == 6) { _data.artrans.TAX_AMOUNT6 = nTaxAmount; }
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					if (iIdx == 1) { _data.aptrans.TAX_AMOUNT1 = nTaxAmount; }
					if (iIdx == 2) { _data.aptrans.TAX_AMOUNT2 = nTaxAmount; }
					if (iIdx == 3) { _data.aptrans.TAX_AMOUNT3 = nTaxAmount; }
					if (iIdx == 4) { _data.aptrans.TAX_AMOUNT4 = nTaxAmount; }
					if (iIdx == 5) { _data.aptrans.TAX_AMOUNT5 = nTaxAmount; }
					if (iIdx == 6) { _data.aptrans.TAX_AMOUNT6 = nTaxAmount; }
					break;
			}
		}

		internal static void setTaxNRAmount(string sTranType, int iIdx, decimal nTaxNRAmount)
		{
			// Only aptrans has per-tax non-recoverable amounts, so only CI, CC, CD and CJ write
			// anything.
			if (sTranType == "CI" || sTranType == "CC" || sTranType == "CD" || sTranType == "CJ") {
				if (iIdx == 1) { _data.aptrans.TAX_NR_AMOUNT1 = nTaxNRAmount; }
				if (iIdx == 2) { _data.aptrans.TAX_NR_AMOUNT2 = nTaxNRAmount; }
				if (iIdx == 3) { _data.aptrans.TAX_NR_AMOUNT3 = nTaxNRAmount; }
				if (iIdx == 4) { _data.aptrans.TAX_NR_AMOUNT4 = nTaxNRAmount; }
				if (iIdx == 5) { _data.aptrans.TAX_NR_AMOUNT5 = nTaxNRAmount; }
				if (iIdx == 6) { _data.aptrans.TAX_NR_AMOUNT6 = nTaxNRAmount; }
			}
		}

		internal static void setTaxDelState(string sTranType, string sTaxDelState)
		{
			// Same routing as setTaxExemption, applied to the delivery state.
			switch (sTranType) {
				case "SO":
					_data.soheader.TAX_DEL_STATE = sTaxDelState;
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					_data.artrans.TAX_DEL_STATE = sTaxDelState;
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					_data.aptrans.TAX_DEL_STATE = sTaxDelState;
					break;
			}
		}

		internal static void setTaxTotal(string sTranType, decimal nTaxTotal)
		{
			// Same routing. For CI, CC, CD and CJ the total lives in aptrans.TAX_AMOUNT.
			switch (sTranType) {
				case "SO":
					_data.soheader.TAX = nTaxTotal;
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					_data.artrans.TAX = nTaxTotal;
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					_data.aptrans.TAX_AMOUNT = nTaxTotal;
					break;
			}
		}

		internal static void setTaxNRTotal(string sTranType, decimal nTaxNRTotal)
		{
			if (sTranType == "CI" || sTranType == "CC" || sTranType == "CD" || sTranType == "CJ") {
				_data.aptrans.TAX_NR_AMOUNT = nTaxNRTotal;
			}
		}

		internal static string getTaxExemption(string sTranType, int iIdx)
		{
			// Reads back what setTaxExemption writes. An unhandled type or index gives an empty
			// string.
			string functionReturnValue = string.Empty;
			switch (sTranType) {
				case "SO":
					if (iIdx == 1) { functionReturnValue = _data.soheader.TAX_EXEMPTION1; }
					if (iIdx == 2) { functionReturnValue = _data.soheader.TAX_EXEMPTION2; }
					if (iIdx == 3) { functionReturnValue = _data.soheader.TAX_EXEMPTION3; }
					if (iIdx == 4) { functionReturnValue = _data.soheader.TAX_EXEMPTION4; }
					if (iIdx == 5) { functionReturnValue = _data.soheader.TAX_EXEMPTION5; }
					if (iIdx == 6) { functionReturnValue = _data.soheader.TAX_EXEMPTION6; }
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					if (iIdx == 1) { functionReturnValue = _data.artrans.TAX_EXEMPTION1; }
					if (iIdx == 2) { functionReturnValue = _data.artrans.TAX_EXEMPTION2; }
					if (iIdx == 3) { functionReturnValue = _data.artrans.TAX_EXEMPTION3; }
					if (iIdx == 4) { functionReturnValue = _data.artrans.TAX_EXEMPTION4; }
					if (iIdx == 5) { functionReturnValue = _data.artrans.TAX_EXEMPTION5; }
					if (iIdx == 6) { functionReturnValue = _data.artrans.TAX_EXEMPTION6; }
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					if (iIdx == 1) { functionReturnValue = _data.aptrans.TAX_EXEMPTION1; }
					if (iIdx == 2) { functionReturnValue = _data.aptrans.TAX_EXEMPTION2; }
					if (iIdx == 3) { functionReturnValue = _data.aptrans.TAX_EXEMPTION3; }
					if (iIdx == 4) { functionReturnValue = _data.aptrans.TAX_EXEMPTION4; }
					if (iIdx == 5) { functionReturnValue = _data.aptrans.TAX_EXEMPTION5; }
					if (iIdx == 6) { functionReturnValue = _data.aptrans.TAX_EXEMPTION6; }
					break;
			}
			return functionReturnValue;
		}

		internal static decimal getTaxAmount(string sTranType, int iIdx)
		{
			decimal functionReturnValue;
			// Reads back what setTaxAmount writes, giving 0 for unhandled types or indexes.
			functionReturnValue = 0M;
			switch (sTranType) {
				case "SO":
					if (iIdx == 1) { functionReturnValue = _data.soheader.TAX_AMOUNT1; }
					if (iIdx == 2) { functionReturnValue = _data.soheader.TAX_AMOUNT2; }
					if (iIdx == 3) { functionReturnValue = _data.soheader.TAX_AMOUNT3; }
					if (iIdx == 4) { functionReturnValue = _data.soheader.TAX_AMOUNT4; }
					if (iIdx == 5) { functionReturnValue = _data.soheader.TAX_AMOUNT5; }
					if (iIdx == 6) { functionReturnValue = _data.soheader.TAX_AMOUNT6; }
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					if (iIdx == 1) { functionReturnValue = _data.artrans.TAX_AMOUNT1; }
					if (iIdx == 2) { functionReturnValue = _data.artrans.TAX_AMOUNT2; }
					if (iIdx == 3) { functionReturnValue = _data.artrans.TAX_AMOUNT3; }
					if (iIdx == 4) { functionReturnValue = _data.artrans.TAX_AMOUNT4; }
					if (iIdx == 5) { functionReturnValue = _data.artrans.TAX_AMOUNT5; }
					if (iIdx == 6) { functionReturnValue = _data.artrans.TAX_AMOUNT6; }
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					if (iIdx == 1) { functionReturnValue = _data.aptrans.TAX_AMOUNT1; }
					if (iIdx == 2) { functionReturnValue = _data.aptrans.TAX_AMOUNT2; }
					if (iIdx == 3) { functionReturnValue = _data.aptrans.TAX_AMOUNT3; }
					if (iIdx == 4) { functionReturnValue = _data.aptrans.TAX_AMOUNT4; }
					if (iIdx == 5) { functionReturnValue = _data.aptrans.TAX_AMOUNT5; }
					if (iIdx == 6) { functionReturnValue = _data.aptrans.TAX_AMOUNT6; }
					break;
			}
			return functionReturnValue;
		}

		internal static decimal getTaxNRAmount(string sTranType, int iIdx)
		{
			decimal functionReturnValue;
			// Reads back what setTaxNRAmount writes, giving 0 outside the CI, CC, CD and CJ types.
			functionReturnValue = 0M;
			if (sTranType == "CI" || sTranType == "CC" || sTranType == "CD" || sTranType == "CJ") {
				if (iIdx == 1) { functionReturnValue = _data.aptrans.TAX_NR_AMOUNT1; }
				if (iIdx == 2) { functionReturnValue = _data.aptrans.TAX_NR_AMOUNT2; }
				if (iIdx == 3) { functionReturnValue = _data.aptrans.TAX_NR_AMOUNT3; }
				if (iIdx == 4) { functionReturnValue = _data.aptrans.TAX_NR_AMOUNT4; }
				if (iIdx == 5) { functionReturnValue = _data.aptrans.TAX_NR_AMOUNT5; }
				if (iIdx == 6) { functionReturnValue = _data.aptrans.TAX_NR_AMOUNT6; }
			}
			return functionReturnValue;
		}

		internal static string getTaxDelState(string sTranType)
		{
			// Unhandled types give an empty state.
			string functionReturnValue = string.Empty;

			switch (sTranType) {
				case "SO":
					functionReturnValue = _data.soheader.TAX_DEL_STATE;
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					functionReturnValue = _data.artrans.TAX_DEL_STATE;
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					functionReturnValue = _data.aptrans.TAX_DEL_STATE;
					break;
			}
			return functionReturnValue;
		}

		internal static decimal getTaxTotal(string sTranType)
		{
			decimal functionReturnValue;
			// Unhandled types give 0.
			functionReturnValue = 0M;
			switch (sTranType) {
				case "SO":
					functionReturnValue = _data.soheader.TAX;
					break;
				case "DI":
				case "DC":
				case "DD":
				case "DJ":
					functionReturnValue = _data.artrans.TAX;
					break;
				case "CI":
				case "CC":
				case "CD":
				case "CJ":
					functionReturnValue = _data.aptrans.TAX_AMOUNT;
					break;
			}
			return functionReturnValue;
		}

		internal static decimal getTaxNRTotal(string sTranType)
		{
			decimal functionReturnValue;
			functionReturnValue = 0M;
			if (sTranType == "CI" || sTranType == "CC" || sTranType == "CD" || sTranType == "CJ") {
				functionReturnValue = _data.aptrans.TAX_NR_AMOUNT;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Copies taxHeaderData into the header buffer for sTranType. Exemptions are always
		/// written. Amounts of taxes whose iApplicable is below 1 are written as 0, and
		/// non-recoverable figures are written only when sCSType is 'S'. The buffer is changed but
		/// not saved here.
		/// </summary>
		internal static void sctWriteTaxHeaderData(string sCSType, string sTranType)
		{
			int idx;

			for (idx = 1; idx <= 6; idx++) {
				setTaxExemption(sTranType, idx, taxHeaderData["sExemption" + idx.ToString()].ToString().TrimEnd());

				if (Convert.ToInt32(taxHeaderData["iApplicable" + idx.ToString()]) > 0) {
					setTaxAmount(sTranType, idx, Convert.ToDecimal(taxHeaderData["nTaxAmount" + idx.ToString()]));
					if (sCSType.Equals("S")) {
						setTaxNRAmount(sTranType, idx, Convert.ToDecimal(taxHeaderData["nTaxNRAmount" + idx.ToString()]));
					}
				} else {
					setTaxAmount(sTranType, idx, 0M);
					if (sCSType.Equals("S")) {
						setTaxNRAmount(sTranType, idx, 0M);
					}
				}
			}

			setTaxTotal(sTranType, Convert.ToDecimal(taxHeaderData["nTaxTotal"]));
			if (sCSType.Equals("S")) {
				setTaxNRTotal(sTranType, Convert.ToDecimal(taxHeaderData["nTaxNRTotal"]));
			}

			setTaxDelState(sTranType, taxHeaderData["sDelState"].ToString().TrimEnd());
		}

		/// <summary>
		/// Copies every tax record of a source line to a destination line, possibly under another
		/// transaction type. The destination's posting details (dates, period, party, exchange,
		/// branch and reporting fields) are replaced by the arguments, and its flags by those of
		/// sDestTranType. A tax with no source record has any destination record deleted.
		/// </summary>
		internal static void sctCopyTaxDetailData(string sSourceTranType, string sSourceDocCode, decimal dSourceDocLine,
										string sDestTranType, string sDestDocCode, decimal dDestDocLine,
										DateTime dDateRaised, int iPeriodRaised, int iYearRaised, string sCreditorDebtor,
										string sExchangeCode, decimal dExchangeRate,
										string sBranch, string sAdjNote, string sExportDebtor, string sDissection,
										decimal dPrivatePercent)
		{
			int idx;

			string sInOut, sPosNeg, sReportType;
			string sState, sSuffix;
			int iTaxCode, iPriceCode;
			decimal dRateVal, dPrice, dAmount, dNRAmount, dExAmount, dRecovRateVal, dQtyOverride;
			decimal dSpareNum1;
			string sAmountOverride, sQtyOverrideFlag, sSpareString;

			sctSetTaxDetailFlags(sDestTranType, out sInOut, out sPosNeg, out sReportType);
			for (idx = 1; idx <= 6; idx++) {
				_data.Find_Sysdttax(sSourceTranType, sSourceDocCode, dSourceDocLine, (decimal)idx);
				if (_data.sysdttax.RECNUM > 0) {
					// Values are copied into locals first, because the next Find_Sysdttax reloads
					// the same single buffer with the destination record.
					sState = _data.sysdttax.STATE;
					sSuffix = _data.sysdttax.SUFFIX;

					iTaxCode = (int)_data.sysdttax.TAX_CODE;
					dRateVal = _data.sysdttax.RATE_VAL;
					iPriceCode = (int)_data.sysdttax.PRICE_CODE;
					dPrice = _data.sysdttax.PRICE;
					dAmount = _data.sysdttax.AMOUNT;
					dNRAmount = _data.sysdttax.NR_AMOUNT;
					dExAmount = _data.sysdttax.EX_AMOUNT;
					dRecovRateVal = _data.sysdttax.RECOV_RATE_VAL;
					sAmountOverride = _data.sysdttax.AMOUNT_OVERRIDE;
					sQtyOverrideFlag = _data.sysdttax.QTY_OVERRIDE_F;
					dQtyOverride = _data.sysdttax.QTY_OVERRIDE;
					dSpareNum1 = _data.sysdttax.SPARE_NUM_1;
					sSpareString = _data.sysdttax.SPARE_STR;

					_data.Find_Sysdttax(sDestTranType, sDestDocCode, dDestDocLine, (decimal)idx);
					if (_data.sysdttax.RECNUM > 0) {
						_data.sysdttax.Reread();
					} else {
						_data.sysdttax.Clear();
						_data.sysdttax.TRAN_TYPE = sDestTranType;
						_data.sysdttax.CODE = sDestDocCode;
						_data.sysdttax.LINE = dDestDocLine;
						_data.sysdttax.TAX_INDEX_NO = (decimal)idx;
					}

					_data.sysdttax.STATE = sState;
					_data.sysdttax.SUFFIX = sSuffix;
					_data.sysdttax.TAX_CODE = iTaxCode;
					_data.sysdttax.RATE_VAL = dRateVal;
					_data.sysdttax.PRICE_CODE = iPriceCode;
					_data.sysdttax.PRICE = dPrice;
					_data.sysdttax.AMOUNT = dAmount;
					_data.sysdttax.NR_AMOUNT = dNRAmount;
					_data.sysdttax.EX_AMOUNT = dExAmount;
					_data.sysdttax.RECOV_RATE_VAL = dRecovRateVal;
					_data.sysdttax.AMOUNT_OVERRIDE = sAmountOverride;
					_data.sysdttax.QTY_OVERRIDE_F = sQtyOverrideFlag;
					_data.sysdttax.QTY_OVERRIDE = dQtyOverride;
					_data.sysdttax.SPARE_NUM_1 = dSpareNum1;
					_data.sysdttax.SPARE_STR = sSpareString;

					_data.sysdttax.DATE_RAISED = dDateRaised.Date;
					_data.sysdttax.PERIOD_RAISED = iPeriodRaised;
					_data.sysdttax.YEAR_RAISED = iYearRaised;
					_data.sysdttax.CREDITOR_DEBTOR = sCreditorDebtor;
					_data.sysdttax.EXCHANGE_CODE = sExchangeCode;
					_data.sysdttax.EXCHANGE_RATE = dExchangeRate;
					_data.sysdttax.IN_OUT = sInOut;
					_data.sysdttax.POS_NEG = sPosNeg;
					_data.sysdttax.REPORT_TYPE = sReportType;
					_data.sysdttax.BRANCH = sBranch;
					_data.sysdttax.ADJ_NOTE = sAdjNote;
					_data.sysdttax.EXPORT_DEBTOR = sExportDebtor;
					_data.sysdttax.DISSECTION = sDissection;
					_data.sysdttax.PRIVATE_PERCENT = dPrivatePercent;

					_data.sysdttax.Save();
				} else {
					_data.Find_Sysdttax(sDestTranType, sDestDocCode, dDestDocLine, (decimal)idx);
					if (_data.sysdttax.RECNUM > 0) {
						_data.sysdttax.Reread();
						_data.sysdttax.Delete();
					}
				}
			}
		}

		/// <summary>
		/// Deletes the line's tax records. Unless bPurgeOnly is set, their amounts are also taken
		/// out of taxHeaderData, applicable taxes on the line are reset to 'N/A' with code -1, and
		/// the detail buffer's totals are zeroed. With bPurgeOnly, only the records are removed.
		/// </summary>
		internal static void sctDeleteTaxDetailData(bool bPurgeOnly, string sCSType, string sTranType, string sDocCode, decimal dDocLine)
		{
			int idx;
			string sTaxFieldName, sNRTaxFieldName;

			sctSetDetailTaxFields(sTranType, out sTaxFieldName, out sNRTaxFieldName);

			for (idx = 1; idx <= 6; idx++) {
				_data.Find_Sysdttax(sTranType, sDocCode, dDocLine, (decimal)idx);
				if (_data.sysdttax.RECNUM > 0) {
					_data.sysdttax.Reread();
					if (!bPurgeOnly) {
						taxHeaderData["nTaxAmount" + idx.ToString()] = Convert.ToDecimal(taxHeaderData["nTaxAmount" + idx.ToString()]) - _data.sysdttax.AMOUNT;
						taxHeaderData["nTaxTotal"] = Convert.ToDecimal(taxHeaderData["nTaxTotal"]) - _data.sysdttax.AMOUNT;
						if (sCSType.Equals("S")) {
							taxHeaderData["nTaxNRAmount" + idx.ToString()] = Convert.ToDecimal(taxHeaderData["nTaxNRAmount" + idx.ToString()]) - _data.sysdttax.NR_AMOUNT;
							taxHeaderData["nTaxNRTotal"] = Convert.ToDecimal(taxHeaderData["nTaxNRTotal"]) - _data.sysdttax.NR_AMOUNT;
						}
						taxHeaderData.AcceptChanges();
					}
					_data.sysdttax.Delete();
				}

				if (!bPurgeOnly && Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
					taxDetailData["iApplicable" + idx.ToString()] = -1;

					taxDetailData["sState" + idx.ToString()] = "N/A";
					taxDetailData["sSuffix" + idx.ToString()] = "";
					taxDetailData["iTaxCode" + idx.ToString()] = -1;
					taxDetailData["nRateVal" + idx.ToString()] = 0;
					taxDetailData["iPriceCode" + idx.ToString()] = 0;
					taxDetailData["nPrice" + idx.ToString()] = 0;
					taxDetailData["nAmount" + idx.ToString()] = 0;
					taxDetailData["nNRAmount" + idx.ToString()] = 0;
					taxDetailData["nRecovRateVal" + idx.ToString()] = 0;
					taxDetailData["sAmountOverride" + idx.ToString()] = "N";
					taxDetailData["sQtyOverrideFlag" + idx.ToString()] = "N";
					taxDetailData["nQtyOverride" + idx.ToString()] = 0;
					taxDetailData.AcceptChanges();
				}
			}

			if (!bPurgeOnly) {
				setTaxTotalDTL(sTranType, 0M);
				if (sCSType.Equals("S")) {
					setTaxNRTotalDTL(sTranType, 0M);
				}
			}
		}

		/// <summary>
		/// Sums the current amounts of the applicable flat taxes on the line. It calls
		/// smtGetTaxType, so the caller must have a taxType row allocated.
		/// </summary>
		internal static decimal sctTotalFlatTax()
		{
			decimal functionReturnValue;
			int idx;
			functionReturnValue = 0M;
			for (idx = 1; idx <= 6; idx++) {
				if (Convert.ToInt32(taxDetailData["iApplicable" + idx.ToString()]) > 0) {
					smtGetTaxType(idx.ToString());
					if (taxType["sPercentFlat"].ToString().TrimEnd().Equals("F")) {
						functionReturnValue += Convert.ToDecimal(taxDetailData["nAmount" + idx.ToString()]);
					}
				}
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Moves every tax record of a line to line dDocLine + iLineNoInc. Each pass finds the
		/// first record at or after the key (type, code, line, index 0), stops if it belongs to
		/// another line, and otherwise shifts and saves it. Because the saved record leaves the old
		/// line, the next pass finds the next one.
		/// </summary>
		internal static void sctChangeLineNoTaxDetails(string sTranType, string sDocCode, decimal dDocLine, int iLineNoInc)
		{
			bool bIsChanging = true;
			while (bIsChanging) {
				_data.sysdttax.Clear();
				_data.sysdttax.TRAN_TYPE = sTranType;
				_data.sysdttax.CODE = sDocCode;
				_data.sysdttax.LINE = dDocLine;
				_data.sysdttax.TAX_INDEX_NO = 0;
				// The FOUND field is reused as the out flag. The three key checks below reject a
				// record belonging to a following line or document.
				_data.sysdttax.Find(ref FOUND, Table.Operator.GE, 1);
				if (FOUND) {
					FOUND = (_data.sysdttax.TRAN_TYPE.CompareTo(sTranType) == 0);
				}
				if (FOUND) {
					FOUND = (_data.sysdttax.CODE.CompareTo(sDocCode) == 0);
				}
				if (FOUND) {
					FOUND = (_data.sysdttax.LINE == dDocLine);
				}

				bIsChanging = false;
				if (FOUND) {
					_data.sysdttax.Reread();

					_data.sysdttax.LINE = _data.sysdttax.LINE + iLineNoInc;
					_data.sysdttax.Save(); 

					bIsChanging = true;
				}
			}
		}
		//TaxProcs_DATA FUNCTIONS
	}
}
