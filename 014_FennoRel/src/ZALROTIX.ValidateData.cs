/*
 * Validates an imported sales order before it is loaded: a DataSet with exactly one HEADER row and
 * any number of DETAIL rows is checked against lookup tables and dataClass finder methods.
 * Problems are appended to the caller's dtErrors through AddError as coded rows (SOIMP...), and
 * the same table is returned. Header checks run first and fill class-level fields (FOUND,
 * READ_DEBTOR, READ_BRANCH_HEADER, READ_SALES_BRANCH_HEADER, DEF_WAREHOUSE, CHECK_PRICE,
 * FORWARD_ORDER and others), which the detail loop then reads. The loop carries assembly/component
 * and line-number state from one row to the next. When CHECK_PRICE asks for it, the loop also
 * compares each line's supplied price with one worked out by MireFen.clsDiscountTax.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;


namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Returns the same dtErrors table it receives by ref, so errors add up across calls. Only
        /// a failure to open the tables, or a missing or repeated header row, makes it return
        /// early; every other problem is recorded and checking goes on. The last AddError argument
        /// is a severity letter; this method uses "I", "E" and "W". sSubstitute is a fallback stock
        /// code, tried only when the line's own item is not found and sSubstitute is not blank.
        /// </summary>
        public DataTable ValidateData(DataSet ImportDataSet, ref DataTable dtErrors, string sSubstitute)
        {
            // Trace marker for entry; the matching marker is written just before the normal return
            // at the end.
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.ValidateData - LogPoint: 50000");
            //*** Validate the Data
            decimal dcDiscountPercent;
            // Reused as a scratch value: first for the header STATUS, then again for each detail
            // row's STATUS.
            decimal dcOrderStatus;
            // The four tables must be open before any Find calls on SYSDESC, ARCARIER, ARDELIV or
            // SACUSSTK further down.
            try
            {
                //*** Open Tables required
                SYSDESC.Open();
                SACUSSTK.Open();
                ARCARIER.Open();
                ARDELIV.Open();
            }
            catch (Exception E)
            {
                // On an exception while opening, no data is checked at all; the exception is
                // logged and only SOIMP003 is returned.
                dataClass.logTrace.WriteException(E);
                // The exception message is appended to the error text so the caller can see why
                // the open failed.
                AddError(ref dtErrors, "SOIMP003", "System error", "Cannot open Nexus Tables - " + E.Message.ToString(), "I");
                return dtErrors;
            }
            // A TableNumber below 1 on any of the four tables is treated as a failed open, even
            // when Open did not throw.
            if (!((SYSDESC.TableNumber() >= 1) &&
                (SACUSSTK.TableNumber() >= 1) &&
                (ARCARIER.TableNumber() >= 1) &&
                (ARDELIV.TableNumber() >= 1)))
            {
                // Fatal setup error: the method stops here and does not validate the import data.
                AddError(ref dtErrors, "SOIMP004", "System error", "Cannot open Nexus Tables", "I");
                dataClass.logTrace.WriteCritical("FennoRel.ZALROTIX.ValidateData: Cannot open Nexus Tables");
                return dtErrors;
            }

            //The actual providing "Y" and "N" in the Overwrite SO is optional. 
            //The default would be "N".

            //*** Check we have data records
            if (ImportDataSet.Tables["HEADER"].Rows.Count < 1)
            {
                // Returns at once because every later header check reads Rows[0], which would
                // throw on an empty HEADER table.
                AddError(ref dtErrors, "SOIMP100", "Client data error", "No Records in Import Header", "E");
                dataClass.logTrace.WriteCritical("FennoRel.ZALROTIX.ValidateData: No Records in Import Header");
                return dtErrors;
            }
            //*** Check we have single header records
            if (ImportDataSet.Tables["HEADER"].Rows.Count > 1)
            {
                // Only one order per import is allowed; a second header row stops validation
                // before any lookups run.
                AddError(ref dtErrors, "SOIMP101", "Client data error", "There must not be more than 1 record in the Import Header", "E");
                dataClass.logTrace.WriteCritical("FennoRel.ZALROTIX.ValidateData: There must not be more than 1 record in the Import Header");
                return dtErrors;
            }

            //*** Read various setups flags
            OVERWRITE_SO = (ImportDataSet.Tables["HEADER"].Rows[0]["OVERWRITE_SO"].ToString().ToUpper() == "Y");
            // CHECK_PRICE is an optional column; "N" (no price check) is used when the column is
            // absent.
            CHECK_PRICE = "N";
            if (ImportDataSet.Tables["HEADER"].Columns.Contains("CHECK_PRICE")) { CHECK_PRICE = ImportDataSet.Tables["HEADER"].Rows[0]["CHECK_PRICE"].ToString().ToUpper(); }
            // A value is kept only if it is one character long and is one of N, W, E, L, O. For
            // example, "l" becomes "L" and is kept, "" fails the length test, and "WE" is a
            // substring of "NWELO" but is longer than one character, so both fall back to "N".
            if (!"NWELO".Contains(CHECK_PRICE) || (CHECK_PRICE.Trim().Length != 1)) CHECK_PRICE = "N";
            // CUSTOMER_SPECIFIC is optional. When it is "Y", detail ITEM values are treated as
            // customer stock codes and mapped through SACUSSTK in the loop.
            if (ImportDataSet.Tables["HEADER"].Columns.Contains("CUSTOMER_SPECIFIC")) { CUST_SPECIFIC = (ImportDataSet.Tables["HEADER"].Rows[0]["CUSTOMER_SPECIFIC"].ToString().ToUpper() == "Y"); }
            else CUST_SPECIFIC = false;
            // Unlike CHECK_PRICE and CUSTOMER_SPECIFIC, INC_PRICE and INC_WAREHOUSE are read
            // without a Columns.Contains check, so the HEADER table must have these columns or the
            // DataRow indexer throws.
            INC_PRICE = (ImportDataSet.Tables["HEADER"].Rows[0]["INC_PRICE"].ToString().ToUpper() == "Y");
            INC_WAREHOUSE = (ImportDataSet.Tables["HEADER"].Rows[0]["INC_WAREHOUSE"].ToString().ToUpper() == "Y");

            //*** Check if SO record already exists
            FOUND = SOHEADER_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().Trim().ToUpper());

            //*** Check if SO record already exists
            if (FOUND & !OVERWRITE_SO)
            {
                // Adds an error for an existing order when OVERWRITE_SO is not "Y". The next check
                // adds the opposite error, so exactly one of the two can fire.
                AddError(ref dtErrors, "SOIMP305", "Client data error",
                    "Order No '" + ImportDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().Trim().ToUpper() + "' already exists", "E");
            }
            //*** Check if SO record does not exist
            if (!FOUND && OVERWRITE_SO)
            {
                // With OVERWRITE_SO set, the order must already exist, because the import replaces
                // it.
                AddError(ref dtErrors, "SOIMP118", "Client data error",
                    "Order No '" + ImportDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().Trim().ToUpper() + "' not found", "E");
            }
            //*** Check if SO record is cancelled
            if (FOUND && (soheader_STATUS == 9))
            {
                // A status of 9 on an existing order adds SOIMP170, whatever the overwrite flag
                // says. An overwrite request for such an order therefore still fails.
                AddError(ref dtErrors, "SOIMP170", "Client data error",
                    "This order has been cancelled", "E");
            }
            //*** Check we have a valid debtor
            READ_DEBTOR = ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper().Trim();
            
            // FOUND is a shared field that every lookup below overwrites, so each check must test
            // it right after its own find call.
            FOUND = dataClass.ARMASTER_FIND(READ_DEBTOR);
            if (!FOUND)
            {
                //*** Search the tags for corporate customer with old code
                CheckDebtorTag();
                // Second lookup after CheckDebtorTag. It reads READ_DEBTOR again, so it can
                // succeed only through what CheckDebtorTag changes.
                FOUND = dataClass.ARMASTER_FIND(READ_DEBTOR);
            }
            if (FOUND)
            {
                // Setting Length to 0 empties the shared StringBuilder, so no text from an earlier
                // query is left at the front.
                sSQLSelect.Length = 0;
                // Counts the NOCUSTDUPS tags held against the debtor's central debtor code.
                sSQLSelect.Append("SELECT COUNT(*) FROM SYSTAGS ");
                sSQLSelect.Append("WHERE TAG_TYPE = 'ARMASTER' AND TAG_OWNER1 = @CentralDebtor AND TAG_CODE = 'NOCUSTDUPS'");
                // DbCommand is a shared field, so parameters from earlier queries must be removed
                // before this one is added.
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("CentralDebtor", dataClass.armaster_CENTRAL_DEBTOR.Trim());
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.CommandText = sSQLSelect.ToString();
                DbCommand.CommandTimeout = 60;
                int iRows = 0;
                try
                {
                    // COUNT(*) comes back as an int, which is why the direct (int) cast works.
                    iRows = (int)DbCommand.ExecuteScalar();
                }
                catch (Exception)
                {
                    // Any query failure is treated as "no tag", so the duplicate flag keeps its
                    // current value.
                    iRows = 0;
                }

                // This method only ever clears bAllowDuplicateCustomerOrders; it never sets it to
                // true, so the flag's earlier value stands when no tag exists.
                if (!iRows.Equals(0)) bAllowDuplicateCustomerOrders = false;
            }

            if (!FOUND)
            {
                // The message quotes the DEBTOR column as supplied, not READ_DEBTOR, which may
                // have been changed by the tag search.
                AddError(ref dtErrors, "SOIMP102", "Client data error",
                    "Debtor '" + ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().Trim().ToUpper() + "' not found", "E");
            }
            //*** Check we have a valid salesman
            if (!ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().TrimEnd().Equals(string.Empty))
            {
                // Salesman is optional: a blank value skips the lookup, and a non-blank value must
                // exist in the salesman table.
                FOUND = dataClass.ARSALES_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().TrimEnd().ToUpper());
                if (!FOUND)
                {
                    // The message trims the code for display, while the lookup above trimmed only
                    // trailing spaces.
                    AddError(ref dtErrors, "SOIMP180", "Client data error",
                        "Salesman '" + ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().Trim().ToUpper() + "' not found", "E");
                }
            }

            //*** Check we have a valid branch
            if (ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().Trim().Equals(string.Empty))
            {
                //*** If not supplied, default branch to debtor branch
                if (dataClass.ARMASTER_Found)
                    READ_BRANCH_HEADER = dataClass.armaster_BRANCH;
                else
                    READ_BRANCH_HEADER = string.Empty;
            }
            else
            {
                // Uses the supplied branch. When it is blank, the code above falls back to the
                // debtor's branch, or to an empty string if the debtor was not found.
                READ_BRANCH_HEADER = ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().ToUpper();
            }
            // The branch must exist whether it was supplied or defaulted. The warehouse defaulting
            // below tests dataClass.SYSBRNCH_Found after this call.
            FOUND = dataClass.SYSBRNCH_FIND(READ_BRANCH_HEADER);
            if (!FOUND)
            {
                // When the branch was defaulted, the quoted BRANCH column is blank, so the message
                // shows empty quotes.
                AddError(ref dtErrors, "SOIMP103", "Client data error",
                    "Branch '" + ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().Trim().ToUpper() + "' not found", "E");
            }
            //*** Check valid warehouse/use default
            dataClass.Clear_SAWHOUSE_Fields();
            // After the warehouse fields are cleared, the header warehouse is looked up only when
            // warehouses are both included and enabled. If it is not found, DEF_WAREHOUSE keeps
            // its previous value and no header error is added.
            if (INC_WAREHOUSE && MULTI_WAREHOUSE)
            {
                FOUND = dataClass.SAWHOUSE_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["WAREHOUSE"].ToString().Trim().ToUpper());
                if (FOUND) DEF_WAREHOUSE = dataClass.sawhouse_CODE.Trim();
            }
            // When warehouses are not included, the default comes from the debtor's sales branch.
            // If INC_WAREHOUSE is set but MULTI_WAREHOUSE is not, neither block runs and
            // DEF_WAREHOUSE is left unchanged.
            if (!INC_WAREHOUSE && dataClass.SYSBRNCH_Found)
            {
                // This reuses the branch lookup state for the debtor's sales branch, replacing the
                // result of the header branch check.
                FOUND = dataClass.SYSBRNCH_FIND(dataClass.armaster_SALES_BRANCH);
                if (FOUND)
                {
                    DEF_WAREHOUSE = dataClass.sysbrnch_DEFAULT_WAREHSE;
                    // READ_WAREHOUSE is set only on this path; the price check later passes it to
                    // the pricing API by ref.
                    READ_WAREHOUSE = DEF_WAREHOUSE;
                    // Loads the default warehouse so SAWHOUSE_Found and sawhouse_BRANCH can serve
                    // the sales-branch default that follows.
                    FOUND = dataClass.SAWHOUSE_FIND(DEF_WAREHOUSE);
                }
            }

            //*** Check sales branch
            if (!ImportDataSet.Tables["HEADER"].Columns.Contains("SALES_BRANCH") ||
                ImportDataSet.Tables["HEADER"].Rows[0]["SALES_BRANCH"].ToString().Trim().Equals(string.Empty))
            {
                //*** Default ot debtor/warehouse branch
                if ((SA_Sales_Branch_Def == "W") && dataClass.SAWHOUSE_Found)
                    READ_SALES_BRANCH_HEADER = dataClass.sawhouse_BRANCH.Trim();
                else if ((SA_Sales_Branch_Def == "C") && dataClass.ARMASTER_Found)
                    READ_SALES_BRANCH_HEADER = dataClass.armaster_SALES_BRANCH;
                else
                    READ_SALES_BRANCH_HEADER = string.Empty;
                //*** if not supplied, default sales branch to debtor branch
                if (READ_SALES_BRANCH_HEADER.Equals(string.Empty)) READ_SALES_BRANCH_HEADER = READ_BRANCH_HEADER;
            }
            else
            {
                // The supplied SALES_BRANCH is uppercased but not trimmed before the lookup.
                READ_SALES_BRANCH_HEADER = ImportDataSet.Tables["HEADER"].Rows[0]["SALES_BRANCH"].ToString().ToUpper();
            }
            // Sales branch resolves in this order: the supplied column; otherwise, when
            // SA_Sales_Branch_Def is "W" and a warehouse was found, the warehouse's branch; when
            // it is "C" and the debtor was found, the debtor's sales branch. If that still gives
            // an empty value, the header branch is used. For example, "W" with no warehouse found
            // leads to READ_BRANCH_HEADER.
            FOUND = dataClass.SYSBRNCH_FIND(READ_SALES_BRANCH_HEADER);
            if (!FOUND)
            {
                AddError(ref dtErrors, "SOIMP104", "Client data error",
                    "Sales Branch '" + READ_SALES_BRANCH_HEADER.Trim().ToUpper() + "' not found", "E");
            }
            //*** Check valid delivery aturn code
            if (!ImportDataSet.Tables["HEADER"].Rows[0]["DELIVERY_RUN"].ToString().TrimEnd().Equals(string.Empty))
            {
                // Clear resets the record fields so that no key values from an earlier Find leak
                // into this one.
                SYSDESC.Clear();
                // Delivery runs are stored in SYSDESC under record type "RUNCD", with the run code
                // as CODE.
                SYSDESC.RECORD_TYPE = "RUNCD";
                SYSDESC.CODE = ImportDataSet.Tables["HEADER"].Rows[0]["DELIVERY_RUN"].ToString().ToUpper();
                // Find sets FOUND through its ref argument. A blank DELIVERY_RUN skips the check
                // entirely.
                SYSDESC.Find(ref FOUND, EQ, 1);
                if (!FOUND)
                {
                    AddError(ref dtErrors, "SOIMP105", "Client data error",
                        "Delivery run not found", "E");
                }
            }
            //*** Check valid carrier code
            if (!ImportDataSet.Tables["HEADER"].Rows[0]["CARRIER_CODE"].ToString().TrimEnd().Equals(string.Empty))
            {
                // Same clear, set key, Find pattern as the delivery run check; the carrier code is
                // optional.
                ARCARIER.Clear();
                ARCARIER.CODE = ImportDataSet.Tables["HEADER"].Rows[0]["CARRIER_CODE"].ToString().ToUpper();
                // FOUND is written by Find through ref, replacing the sales-branch result.
                ARCARIER.Find(ref FOUND, EQ, 1);
                if (!FOUND)
                {
                    AddError(ref dtErrors, "SOIMP106", "Client data error",
                        "Carrier code not found", "E");
                }
            }
            //*** Check SO disc percent
            dcDiscountPercent = 0.00M;
            // "Header" and "HEADER" name the same table, since DataSet table lookup by name
            // ignores case when only one table matches. Text that is blank or not numeric counts
            // as a 0 discount.
            if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["DISC_PERCENT"].ToString(), out dcDiscountPercent))
            {
                dcDiscountPercent = 0.00M;
            }
            // Only a positive discount needs a DISCOUNT stock item in DEF_WAREHOUSE, and a missing
            // one is reported with severity "I".
            if (dcDiscountPercent > 0)
            {
                // DEF_WAREHOUSE here is whatever the warehouse steps above left in it.
                FOUND = dataClass.SAMASTER_FIND(DEF_WAREHOUSE, "DISCOUNT");
                if (!FOUND)
                {
                    AddError(ref dtErrors, "SOIMP182", "Client data error",
                    "Discount stock code has not been setup in header warehouse", "I");
                }
            }
            //*** Check SO status
            dcOrderStatus = new decimal(0.00);
            // A blank or unparseable STATUS defaults to 1 instead of raising an error.
            if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["STATUS"].ToString(), out dcOrderStatus))
            {
                dcOrderStatus = 1.00M;
            }
            // Only 1, 2 and 4 are accepted. Decimal equality ignores scale, so "2.0" passes, while
            // "3" adds SOIMP121.
            if ((dcOrderStatus != 1.00M) &
                (dcOrderStatus != 2.00M) &
                (dcOrderStatus != 4.00M))
            {
                // Reported without a line number because this is the header status; detail
                // statuses are checked separately in the loop.
                AddError(ref dtErrors, "SOIMP121", "Client data error",
                    "Invalid status in header", "E");
            }
            // Status 2 marks a forward order, which the detail loop uses to reject "B" (build)
            // assembly lines.
            FORWARD_ORDER = (dcOrderStatus == 2.00M);

            //*** Check delivery address type
            if (ImportDataSet.Tables["Header"].Rows[0]["DELIVERY_ADDRESS_TYPE"].ToString().TrimEnd().Equals(string.Empty))
            {
                // A blank delivery address type is rejected. Of the non-blank values, only "Y"
                // gets the delivery-number check below; any other value passes without further
                // checks.
                AddError(ref dtErrors, "SOIMP107", "Client data error",
                    "Delivery address type must be 'Y','S', or 'N'", "E");
            }
            else
            {
                if (ImportDataSet.Tables["Header"].Rows[0]["DELIVERY_ADDRESS_TYPE"].ToString().ToUpper().Equals("Y"))
                {
                    decimal dcDelivNum = new decimal(0.00);
                    // DELIV_NUM must parse as a decimal before the ARDELIV lookup is tried.
                    if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["DELIV_NUM"].ToString(), out dcDelivNum))
                    {
                        // On a parse failure the lookup is skipped, so an address error can come
                        // from only one of the two checks.
                        AddError(ref dtErrors, "SOIMP108", "Client data error",
                            "Delivery address number invalid format, must be a decimal value", "E");
                    }
                    else
                    {
                        // The delivery address is keyed by the debtor as supplied in the header
                        // and the parsed address number.
                        ARDELIV.Clear();
                        // Uses the raw DEBTOR column uppercased, not READ_DEBTOR, which the tag
                        // search may have changed.
                        ARDELIV.DEBTOR_CODE = ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper();
                        // Convert.ToDecimal parses the same text that TryParse just accepted, so
                        // it does not throw here.
                        ARDELIV.NUMBER = Convert.ToDecimal(ImportDataSet.Tables["HEADER"].Rows[0]["DELIV_NUM"].ToString());
                        ARDELIV.Find(ref FOUND, EQ, 1);
                        if (!FOUND)
                        {
                            AddError(ref dtErrors, "SOIMP109", "Client data error",
                                "Delivery address number invalid", "E");
                        }
                    }
                }
            }

            //*** DETAIL VALIDATION
            dcLastLineNumber = new decimal(0.00);
            // These fields carry state across detail rows; resetting them makes the first
            // non-component line expect line number 1 and start with no assembly open.
            dcLastCompLine = new decimal(0.00);
            bAssembly = false;
            bComponent = false;
            bBuild = false;
            bSilent = false;
            bExplode = false;
            bProcessAssembly = false;
            bStandardBuild = false;

            //*** Check we have detail records
            if (ImportDataSet.Tables["DETAIL"].Rows.Count < 1)
            {
                // Unlike the empty-header case, this does not return; the loop below simply runs
                // zero times.
                AddError(ref dtErrors, "SOIMP120", "Client data error", "No Detail Lines Found", "E");
            }
            //*** Check each detail line
            for (int iDetailCounter = 0; iDetailCounter < ImportDataSet.Tables["DETAIL"].Rows.Count; iDetailCounter++)
            {
                //*** Check line type
                if (ImportDataSet.Tables["DETAIL"].Columns.Contains("LINE_TYPE") &&
                    !ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["LINE_TYPE"].ToString().Trim().Equals(string.Empty))
                    sLineType = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["LINE_TYPE"].ToString().TrimEnd().ToUpper();
                else
                    sLineType = "N";
                // Line type defaults to "N" when the column is absent or blank. Valid letters are
                // A, N, B, C, L, S and T.
                if (!"A|N|B|C|L|S|T".Contains(sLineType) || sLineType.Length < 1)
                {
                    //*** Error - invalid line type
                    AddError(ref dtErrors, "SOIMP150", "Client data error",
                        "Invalid line type for Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                }
                // A, B, S and T are assembly lines, and T is a standard build. In this loop only
                // assembly, component and standard-build lines change the checks that run.
                bAssembly = (("A|B|S|T".Contains(sLineType)) && (sLineType.Length > 0));
                bStandardBuild = sLineType.Equals("T");

                if (bAssembly)
                {
                    // Build ("B") assemblies are not allowed on forward orders (header status 2).
                    if (FORWARD_ORDER && (sLineType.CompareTo("B") == 0))
                    {
                        //*** Error - may not build assemblies for forward orders
                        AddError(ref dtErrors, "SOIMP156", "Client data error",
                            "Cannot build assembly for Forward Order for Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                    }
                }

                // A component row is valid only under an open assembly. bProcessAssembly records
                // whether the latest non-component row was an assembly. For example, with rows A,
                // C, N, C, the last C adds SOIMP151.
                bComponent = sLineType.Equals("C");
                if (bComponent && !bProcessAssembly)
                {
                    //*** Error - component line without assembly
                    AddError(ref dtErrors, "SOIMP151", "Client data error",
                        "Component line without an assembly for Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                }

                // Component rows leave bProcessAssembly unchanged, so several components in a row
                // can share one assembly.
                if (!bComponent) bProcessAssembly = bAssembly;
                if (bAssembly)
                {
                    // These next-row checks are reached only when the LINE_TYPE column exists,
                    // since without it every row is "N" and no row is an assembly.
                    if (bStandardBuild)
                    {
                        //*** Check that no component lines have been provided
                        if ((iDetailCounter + 1) < ImportDataSet.Tables["DETAIL"].Rows.Count &&
                            ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter + 1]["LINE_TYPE"].ToString().TrimEnd().ToUpper().Equals("C"))
                        {
                            // A standard build (T) expands its own components, so a "C" on the
                            // next row is an error.
                            AddError(ref dtErrors, "SOIMP152", "Client data error",
                                "Component lines should not be supplied for assembly on Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                        }
                    }
                    else
                    {
                        //*** Check that component lines have been provided
                        if (((iDetailCounter + 2) > ImportDataSet.Tables["DETAIL"].Rows.Count) ||
                            (!ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter + 1]["LINE_TYPE"].ToString().TrimEnd().ToUpper().Equals("C")))
                        {
                            // A, B and S need at least one component. The first condition is true
                            // when this is the last row, and it also stops Rows[iDetailCounter +
                            // 1] from being read past the end.
                            AddError(ref dtErrors, "SOIMP152", "Client data error",
                                "No Component lines supplied for assembly on Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                        }
                    }
                }

                if (bComponent)
                {
                    // Component rows must carry COMPONENT_HISTORY as exactly "Y" or "N" after
                    // uppercasing; a blank value is rejected.
                    if (!ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["COMPONENT_HISTORY"].ToString().TrimEnd().ToUpper().Equals("Y") &&
                        !ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["COMPONENT_HISTORY"].ToString().TrimEnd().ToUpper().Equals("N"))
                    {
                        AddError(ref dtErrors, "SOIMP160", "Client data error",
                                "Invalid Component History flag on Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                    }
                    // The same Y/N rule applies to COMPONENT_PRINT.
                    if (!ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["COMPONENT_PRINT"].ToString().TrimEnd().ToUpper().Equals("Y") &&
                        !ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["COMPONENT_PRINT"].ToString().TrimEnd().ToUpper().Equals("N"))
                    {
                        AddError(ref dtErrors, "SOIMP161", "Client data error",
                                "Invalid Component Print flag on Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                    }
                }

                // Line-number checks run only when line numbers are supplied. Main lines must go
                // 1, 2, 3 and so on, and components must go assembly + 0.01, + 0.02. For example,
                // rows A 1, C 1.01, C 1.02, N 2 pass, while N 1 followed by N 3 adds SOIMP153.
                if (SUPPLIED_LINE_NUMBERS)
                {
                    //*** Check lines numbers
                    if (!decimal.TryParse(ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["LINE_NUMBER"].ToString().TrimEnd(), out READ_LINE_NUMBER))
                    {
                        // An unparseable number becomes 0, which then always fails the consecutive
                        // check because the expected value is at least 1 or 0.01.
                        READ_LINE_NUMBER = new decimal(0.00);
                    }
                    // An assembly sets the base for its components, so its first component must be
                    // this number plus 0.01.
                    if (bAssembly) dcLastCompLine = READ_LINE_NUMBER;
                    if (!bComponent && (READ_LINE_NUMBER != (dcLastLineNumber + new decimal(1.00))))
                    {
                        AddError(ref dtErrors, "SOIMP153", "Client data error",
                            "Line numbers must be consecutive on Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                    }
                    if (bComponent && (READ_LINE_NUMBER != (dcLastCompLine + new decimal(0.01))))
                    {
                        AddError(ref dtErrors, "SOIMP154", "Client data error",
                            "Component line numbers must be consecutive on Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                    }
                    // Components advance only the component counter, so the next main line still
                    // expects the last main number plus 1.
                    if (bComponent) dcLastCompLine = READ_LINE_NUMBER;
                    else dcLastLineNumber = READ_LINE_NUMBER;
                }
                //*** Check we have a valid debtor
                if (!ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["DEBTOR"].ToString().ToUpper().TrimEnd().Equals(
                    ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper().TrimEnd()))
                {
                    // Each detail row must name the header debtor; case and trailing spaces are
                    // ignored in the comparison.
                    AddError(ref dtErrors, "SOIMP110", "Client data error",
                        "The debtor code for Line no: '" + (iDetailCounter + 1).ToString() + "' not the same as the header", "E");
                }
                dcOrderStatus = new decimal(0.00);
                // The detail status follows the same rule as the header: blank means 1, and only
                // 1, 2 or 4 are valid.
                if (!decimal.TryParse(ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["STATUS"].ToString(), out dcOrderStatus))
                {
                    dcOrderStatus = 1.00M;
                }
                if ((dcOrderStatus != 1.00M) &
                    (dcOrderStatus != 2.00M) &
                    (dcOrderStatus != 4.00M))
                {
                    AddError(ref dtErrors, "SOIMP122", "Client data error",
                        "Invalid status in Detail Line no: '" + iDetailCounter.ToString().Trim() + "'", "E");
                }
                //*** Check we have a valid warehouse
                if (INC_WAREHOUSE && MULTI_WAREHOUSE)
                {
                    // The per-line warehouse is checked only under the same INC_WAREHOUSE and
                    // MULTI_WAREHOUSE condition as the header warehouse.
                    FOUND = dataClass.SAWHOUSE_FIND(ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["WAREHOUSE"].ToString().ToUpper());
                    if (!FOUND)
                    {
                        AddError(ref dtErrors, "SOIMP111", "Client data error",
                            "Invalid warehouse on Line no: '" + (iDetailCounter + 1).ToString() + "'", "E");
                    }
                }
                //*** Strip out storage unit qty's
                string sSUQty = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().ToUpper();
                // Takes the first two characters, padded so that short codes cannot make Substring
                // throw. For example, "/C12" gives "/C" and "X" gives "X ".
                string sSUTest = sSUQty.PadRight(2, ' ').Substring(0, 2);

                // The customer-code flag and quantity-conversion flag are reset for every row, so
                // one row's mapping cannot carry over to the next.
                CUST_SC_EXISTS = false;
                bConvertCustQuantity = true;
                // In customer-specific mode, ITEM is the customer's own code, and
                // Find_Base_Stock_Code maps it to a stock code through the SACUSSTK record it
                // leaves current.
                if (CUST_SPECIFIC)
                {
                    READ_CUST_ITEM = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().Trim().ToUpper();
                    READ_ITEM = READ_CUST_ITEM;
                    // The mapping runs only when the header debtor was found, since it needs the
                    // debtor's code and central debtor.
                    FOUND = dataClass.ARMASTER_Found;
                    if (FOUND)
                    {
                        if (Find_Base_Stock_Code(dataClass.armaster_CODE, dataClass.armaster_CENTRAL_DEBTOR, READ_CUST_ITEM))
                        {
                            // After a successful mapping, READ_ITEM holds the real stock code and
                            // the conversion settings come from the same SACUSSTK record.
                            READ_ITEM = SACUSSTK.STOCK_CODE;
                            CUST_SC_EXISTS = true;
                            // Quantities are converted unless the customer unit is "BASE".
                            bConvertCustQuantity = !(SACUSSTK.CUST_UNIT.ToUpper().Equals("BASE"));
                            dcCustVolume = SACUSSTK.CUST_VOLUME;
                            iCustDecPlaces = Convert.ToUInt16(SACUSSTK.CUST_DEC_PLACES);
                            cFrBaseQtyRnd = Convert.ToChar(SACUSSTK.FR_BASE_QTY_RND);
                            cFrBasePriRnd = Convert.ToChar(SACUSSTK.FR_BASE_PRI_RND);
                            cToBaseQtyRnd = Convert.ToChar(SACUSSTK.TO_BASE_QTY_RND);
                            cToBasePriRnd = Convert.ToChar(SACUSSTK.TO_BASE_PRI_RND);
                        }
                        else
                        {
                            // With no mapping, neutral settings are used: volume 1, 0 decimal
                            // places and no rounding ("N").
                            CUST_SC_EXISTS = false;
                            dcCustVolume = 1.0M;
                            iCustDecPlaces = 0;
                            cFrBaseQtyRnd = 'N';
                            cFrBasePriRnd = 'N';
                            cToBaseQtyRnd = 'N';
                            cToBasePriRnd = 'N';
                        }
                    }
                }
                else
                {
                    // Outside customer-specific mode the same neutral settings apply, and ITEM is
                    // used directly as the stock code.
                    CUST_SC_EXISTS = false;
                    dcCustVolume = 1.0M;
                    iCustDecPlaces = 0;
                    cFrBaseQtyRnd = 'N';
                    cFrBasePriRnd = 'N';
                    cToBaseQtyRnd = 'N';
                    cToBasePriRnd = 'N';
                    READ_ITEM = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().Trim().ToUpper();
                }

                if (INC_WAREHOUSE && MULTI_WAREHOUSE)
                {
                    // Items starting with /C, /M, /F or /O skip the stock lookup. /M is rejected
                    // further down; the other three prefixes pass without a stock check.
                    if (!("/C|/M|/F|/O".Contains(sSUTest)))
                    {
                        if (CUST_SC_EXISTS)
                            FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["WAREHOUSE"].ToString().ToUpper(), READ_ITEM.Trim());
                        else
                            FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["WAREHOUSE"].ToString().ToUpper(),
                                ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().ToUpper());
                        // The substitute is tried only when the item is missing and sSubstitute is
                        // not blank; it is passed as given, without uppercasing.
                        if (!FOUND && !sSubstitute.Trim().Equals(string.Empty)) FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["WAREHOUSE"].ToString().ToUpper(),
                            sSubstitute);
                        if (!FOUND)
                        {
                            // The message quotes the ITEM and WAREHOUSE columns as supplied, not
                            // the mapped READ_ITEM.
                            AddError(ref dtErrors, "SOIMP112", "Client data error",
                                "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().Trim().ToUpper() +
                                "' not found at wh:'" +
                                ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["WAREHOUSE"].ToString().Trim() + "', Line no:'" +
                                (iDetailCounter + 1).ToString().Trim() + "'", "E");
                        }
                        else
                        {
                            // samaster_ASSEMBLY comes from the last successful lookup, which may
                            // be the substitute's record.
                            if (bAssembly && !dataClass.samaster_ASSEMBLY.Trim().Equals("Y"))
                            {
                                AddError(ref dtErrors, "SOIMP155", "Client data error",
                                "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().Trim().ToUpper() +
                                "' is not an assembly, Line no:'" + (iDetailCounter + 1).ToString() + "'", "E");
                            }
                        }
                    }
                }
                else
                {
                    // Single-warehouse path: the same mapped-or-raw choice and substitute
                    // fallback, but looked up by stock code only.
                    if (!("/C|/M|/F|/O".Contains(sSUTest)))
                    {
                        if (CUST_SC_EXISTS)
                            FOUND = dataClass.SAMASTER_FIND(READ_ITEM);
                        else
                            FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().ToUpper());
                        if (!FOUND && !sSubstitute.Trim().Equals(string.Empty)) FOUND = dataClass.SAMASTER_FIND(sSubstitute);
                        if (!FOUND)
                        {
                            // Unlike the multi-warehouse message, this one quotes READ_ITEM, which
                            // is the mapped code in customer-specific mode.
                            AddError(ref dtErrors, "SOIMP113", "Client data error",
                                "Can not find stock code '" + READ_ITEM.ToUpper().Trim() + "', Line no:'" +
                                (iDetailCounter + 1).ToString() + "'", "E");
                        }
                        else
                        {
                            if (bAssembly && !dataClass.samaster_ASSEMBLY.Trim().Equals("Y"))
                            {
                                AddError(ref dtErrors, "SOIMP155", "Client data error",
                                "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["ITEM"].ToString().ToUpper().Trim() +
                                "' is not an assembly, Line no:'" + (iDetailCounter + 1).ToString() + "'", "E");
                            }
                        }
                    }
                }
                // /M lines skip the stock lookup above but are always rejected here.
                if (sSUTest.Equals("/M"))
                {
                    AddError(ref dtErrors, "SOIMP114", "Client data error",
                        "Can not accept /M stock code", "E");
                }
                // Dissection checks apply only to real stock lines, which are the ones that had a
                // stock lookup in this row.
                if (!("/C|/M|/F|/O".Contains(sSUTest)))
                {
                    // Without a customer mapping, decimal places come from the stock record just
                    // found.
                    if (!CUST_SC_EXISTS && dataClass.SAMASTER_Found) iCustDecPlaces = (UInt16)dataClass.samaster_DECIMAL_PLACES;
                    string sDiss = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["DISSECTION"].ToString().ToUpper();
                    string sCOS_DISS = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["DISSECTION_COS"].ToString().ToUpper();
                    string sBranch = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["BRANCH"].ToString().ToUpper();
                    // A blank line branch falls back to the header sales branch; dissections are
                    // checked against this branch.
                    if (sBranch.Trim().Equals(string.Empty)) sBranch = READ_SALES_BRANCH_HEADER;

                    //*** Default the dissection to stock if not supplied
                    if (sDiss.TrimEnd().Equals(string.Empty) && dataClass.SAMASTER_Found)
                    {
                        // A blank sales dissection takes the stock item's default.
                        sDiss = dataClass.samaster_SALES_DISS.TrimEnd();
                    }

                    //*** Default the COS dissection to stock if not supplied
                    if (sCOS_DISS.TrimEnd().Equals(string.Empty) && dataClass.SAMASTER_Found)
                    {
                        // A blank cost-of-sales dissection takes the stock item's default in the
                        // same way.
                        sCOS_DISS = dataClass.samaster_COST_DISS.TrimEnd();
                    }

                    if (!sDiss.TrimEnd().Equals(string.Empty))
                    {
                        // The dissection must exist for the line's branch. It is checked only when
                        // a value was supplied or defaulted.
                        FOUND = dataClass.ARDISSEC_FIND(sBranch, sDiss);
                        if (!FOUND)
                        {
                            AddError(ref dtErrors, "SOIMP115", "Client data error",
                                "Branch '" + sBranch + "'Dissection not found '" + sDiss.Trim() + "' line no:'" + (iDetailCounter + 1).ToString() + "'", "E");
                        }
                    }

                    if (!sCOS_DISS.TrimEnd().Equals(string.Empty))
                    {
                        // Same branch-scoped check for the COS dissection code.
                        FOUND = dataClass.ARDISSEC_FIND(sBranch, sCOS_DISS);
                        if (!FOUND)
                        {
                            AddError(ref dtErrors, "SOIMP116", "Client data error",
                                "Branch '" + sBranch + "'COS Dissection not found '" + sCOS_DISS.Trim() + "' line no:'" + (iDetailCounter + 1).ToString() + "'", "E");
                        }
                    }
                }
                //*** Check if wee hgave found a valid stock item
                if (!bComponent && dataClass.SAMASTER_Found && !("/C|/M|/F|/O".Contains(sSUTest)))
                {
                    // The price check skips components and runs only when CHECK_PRICE is not "N"
                    // and the stock record found has READ_ITEM as its code. A line resolved to a
                    // different substitute code is therefore not price-checked.
                    if (!CHECK_PRICE.Equals("N") && dataClass.samaster_CODE.Equals(READ_ITEM))
                    {
                        //*** Get the prices
                        if (ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["PRICE"] == DBNull.Value)
                        {
                            // A null PRICE counts as 0.
                            nLinePrice = 0.00M;
                        }
                        else
                        {
                            // The unboxing cast needs the PRICE column to hold decimal values; a
                            // value of any other type throws InvalidCastException.
                            nLinePrice = (decimal)ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["PRICE"];
                        }
                        if (ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["QUANTITY"] == DBNull.Value)
                        {
                            // A null QUANTITY counts as 0, which is then passed to GetDiscount as
                            // the ordered quantity.
                            READ_ORD_QTY = 0.00M;
                        }
                        else
                        {
                            READ_ORD_QTY = (decimal)ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["QUANTITY"];
                        }
                        // BO_QTY is optional; an absent column or a null value means no back
                        // order.
                        READ_BO_QTY = 0.00M;
                        if (ImportDataSet.Tables["DETAIL"].Columns.Contains("BO_QTY"))
                        {
                            if (ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["BO_QTY"] == DBNull.Value)
                            {
                                READ_BO_QTY = 0.00M;
                            }
                            else
                            {
                                READ_BO_QTY = (decimal)ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["BO_QTY"];
                            }
                        }
                        // A back order larger than the order is capped. For example, an order of 5
                        // with BO_QTY 8 gives 5. READ_CUST_BO_QTY is set only when this cap
                        // applies.
                        if (!READ_BO_QTY.Equals(0.00M) && (READ_BO_QTY > READ_ORD_QTY))
                        {
                            READ_BO_QTY = READ_ORD_QTY;
                            READ_CUST_BO_QTY = READ_BO_QTY;
                        }
                        // The computed price starts equal to the supplied one. If no contract,
                        // reseller or qualifying discount price applies, the comparison at the end
                        // matches.
                        decimal dcLinePrice = nLinePrice;
                        bool bPriceMatch = true;

                        nDefaultPrice = SODETAIL.PRICE;
                        string sPriceCalcType = string.Empty;
                        bool bPriceFoundByQty = false;
                        decimal dcQtyQty1 = 0.00M;
                        decimal dcQtyQty2 = 0.00M;
                        decimal dcQtyPrice = 0.00M;
                        decimal dcQtyPriceEx = 0.00M;
                        // A new pricing object is built for each checked line, using the same SQL
                        // connection string.
                        PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
                        // The order matters: the debtor is loaded before the tax header is set up
                        // for the header sales branch, and the stock item is loaded last.
                        PriceDiscTaxAPI.ClearArmasterFieldsValue();
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CheckPrice - LogPoint: 11000");
                        PriceDiscTaxAPI.GetArmaster(READ_DEBTOR.TrimEnd());
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CheckPrice - LogPoint: 11001");
                        PriceDiscTaxAPI.InitTaxHeaderData("C", READ_SALES_BRANCH_HEADER);
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CheckPrice - LogPoint: 11002");
                        PriceDiscTaxAPI.ClearSamasterFieldsValue();
                        // In multi-warehouse mode, prices use the line's warehouse; otherwise
                        // READ_WAREHOUSE keeps the default set in the header pass.
                        if (INC_WAREHOUSE && MULTI_WAREHOUSE) READ_WAREHOUSE = ImportDataSet.Tables["DETAIL"].Rows[iDetailCounter]["WAREHOUSE"].ToString().Trim().ToUpper();
                        PriceDiscTaxAPI.GetSamaster(READ_ITEM, ref READ_WAREHOUSE);

                        USED_PRICE = string.Empty;
                        //*** Calculate if there is a contract/rebate price for the item
                        if (PriceDiscTaxAPI.ContractRebatePrice(READ_DEBTOR, PriceDiscTaxAPI.armasterCustCategory, PriceDiscTaxAPI.armasterUserCategory,
                            READ_ITEM, System.DateTime.Now.Date, ref dcQtyPrice))
                        {
                            //*** Rebate Price
                            dcLinePrice = dcQtyPrice;
                            // A contract/rebate price for today's date replaces the computed price
                            // and marks it "C".
                            USED_PRICE = "C";
                        }

                        //*** Check if we have a valid reseller rebate
                        decimal dcResellerRbtPrice = 0.00M;
                        // The reseller rebate is checked even after a contract price. When one
                        // applies, it replaces the contract price and marks it "R".
                        if (PriceDiscTaxAPI.ResellerRebatePrice(READ_DEBTOR, READ_WAREHOUSE, READ_ITEM, ref dcResellerRbtPrice))
                        {
                            // The tax-inclusive flags are indexed from zero, so reseller price
                            // code 1 reads entry 0. Tax-inclusive prices are converted to
                            // tax-exclusive before comparison.
                            if (PriceDiscTaxAPI.Disc_PriceIsTaxInclusive[(Convert.ToInt32(PriceDiscTaxAPI.ResellerPriceCode) - 1)])
                            {
                                dcLinePrice = PriceDiscTaxAPI.PriceTaxEx(READ_DEBTOR, READ_WAREHOUSE, READ_ITEM, dcResellerRbtPrice);
                            }
                            else
                                dcLinePrice = dcResellerRbtPrice;

                            USED_PRICE = "R";
                        }

                        // Quantity-break discounts are skipped only when the final source is a
                        // contract price; reseller and default prices still go through
                        // GetDiscount.
                        if (USED_PRICE.CompareTo("C") != 0)
                        {
                            //*** Calculate any discount percent quantity break prices
                            decimal dcPriceTax = GetPriceExTax();
                            // Both discount inputs start from the tax-exclusive price returned by
                            // GetPriceExTax.
                            dcQtyPrice = dcPriceTax;
                            dcQtyPriceEx = dcPriceTax;
                            PriceDiscTaxAPI.GetDiscount(READ_DEBTOR, PriceDiscTaxAPI.armasterCustCategory, PriceDiscTaxAPI.armasterDiscount, READ_WAREHOUSE, READ_ITEM,
                                READ_ORD_QTY, System.DateTime.Now.Date, READ_PRICE, ref sPriceCalcType, ref bPriceFoundByQty,
                                    ref dcQtyQty1, ref dcQtyQty2, ref dcQtyPrice, ref dcQtyPriceEx);
                            // The break price replaces the line price only for the calculation
                            // types accepted by StringEx.In against "ADCMPQT".
                            if (StringEx.In(sPriceCalcType, 1, "ADCMPQT"))
                            {
                                dcLinePrice = dcQtyPrice;
                            }
                        }
                        // Exact decimal comparison, so even a difference of 0.01 counts as a
                        // mismatch.
                        if (!nLinePrice.Equals(dcLinePrice))
                        {
                            // "L" and "O" accept a supplied price at or above the computed one.
                            // "L" and "W" turn a mismatch into a warning, while "O" and "E" make
                            // it an error. For example, with a computed price of 10.00 and a
                            // supplied 9.50, "L" warns, "O" errors, and 10.50 passes under either.
                            bPriceMatch = (CHECK_PRICE.Equals("L") || CHECK_PRICE.Equals("O")) && !(nLinePrice < dcLinePrice);
                            if (!bPriceMatch)
                            {
                                if (CHECK_PRICE.Equals("W") || CHECK_PRICE.Equals("L"))
                                {
                                    AddError(ref dtErrors, "SOIMP680", "Client data warning", "Stock Item: " + READ_ITEM.Trim() + " on line: " + (iDetailCounter + 1).ToString() + " has a price mismatch", "W");
                                }
                                else
                                    AddError(ref dtErrors, "SOIMP680", "Client data error", "Stock Item: " + READ_ITEM.Trim() + " on line: " + (iDetailCounter + 1).ToString() + " has a price mismatch", "E");
                            }
                        }
                    }
                }
            }
            // The four tables opened at the start are closed before the collected errors are
            // returned.
            SYSDESC.Close();
            SACUSSTK.Close();
            ARCARIER.Close();
            ARDELIV.Close();

            // Matching exit trace marker for the normal return path.
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.ValidateData - LogPoint: 59999");
            return dtErrors;
        }
    }
}
