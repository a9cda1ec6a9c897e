/*
 * Imports one or more sales orders from a DataSet into the sales tables and returns the order
 * number, or an empty string when any non-warning error was raised. MainLoop opens every table,
 * checks that each has a table number and caches column ordinals. It then reads import lines with
 * ReadLine, grouping consecutive lines that share debtor, generated PO number and order number
 * into one header with its details. It may append a trade discount line, reloads the saved order,
 * and fills component stock figures. Tables are closed through ImportOrderCloseTables, which the
 * TablesOpened flag guards. CheckDebtorTag remaps READ_DEBTOR through tag lookups.
 */
namespace MidaLix
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class ZALROTIX
    {
        #region sValidateDissection

        /// <summary>
        /// Returns an empty string when the dissection is blank, including when it is all spaces,
        /// because TrimEnd leaves nothing. Otherwise it looks the dissection up for the branch and
        /// returns one error line if the lookup fails. It also overwrites the shared FOUND field,
        /// so callers must not rely on FOUND keeping its earlier value across this call.
        /// </summary>
        private string sValidateDissection(String sBranch,String sDissection)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sValidateDissection - LogPoint: 50000");
            String sError = string.Empty;
            if (!sDissection.TrimEnd().Equals(String.Empty))
            {
                FOUND = dataClass.ARDISSEC_FIND(sBranch,sDissection);
                if (!FOUND)
                {
                    sError += "Dissection not found '" + sDissection.Trim() + "\r\n";
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sValidateDissection - LogPoint: 59999");
            return sError;
        }
        #endregion sValidateDissection

        #region MainLoop

        /// <summary>
        /// Returns sOrderNumber when dtErrors holds only "W" rows at the end, and an empty string
        /// otherwise. It also returns an empty string early when the tables cannot be opened.
        /// Errors collect in the caller's dtErrors rather than being thrown, apart from what the
        /// catch blocks turn into SOIMP302 and SOIMP307 rows.
        /// </summary>
        public String MainLoop(DataSet ImportDataSet,bool bAllocate,ref DataTable dtErrors,string sSubstitute)
        {
            // Entry point for new function
            TablesOpened = false;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.MainLoop - LogPoint: 50000");
            // Kept on the instance so that helpers which add errors without a parameter write to
            // the same table the caller receives.
            this.dtErrors = dtErrors;
            if (!bVariablesInitialised)
                initVariables();
            bAllocateStock = bAllocate;
            // Any exception while opening records SOIMP005 with status "I" and returns at once.
            // TablesOpened is still false at that point, so ImportOrderCloseTables would not close
            // the tables that did open.
            try
            {
                SADEPEND.Open();
                SACSTCHG.Open();
                SAASSDET.Open();
                SABATEXT.Open();
                SABATCH.Open();
                SATRANS.Open();
                SAEXTDET.Open();
                SAMASTER.Open();
                SAWHOUSE.Open();
                SALOCMAS.Open();
                SACUSSTK.Open();
                SASTKLOC.Open();
                SASTKLOCDef.Open();
                SOBAKORD.Open();
                SODETAIL.Open();
                SOHEADER.Open();
                ARMASTER.Open();
                ARHISHEA.Open();
                SYSBRNCH.Open();
                SYSDESC.Open();
                SYSDTTAX.Open();
                SYSEXCHN.Open();
                SYSDEFLT.Open();
                ARCARIER.Open();
                ARDELIV.Open();
                ARDISSEC.Open();
                ARTRANS.Open();
                ARGLINT.Open();
            }
            catch (Exception e)
            {
                dataClass.logTrace.WriteException(e);
                AddError(ref dtErrors ,"SOIMP005","System error","Cannot open Nexus Tables - " + e.Message.ToString(),"I");
                return "";
            }

            // A TableNumber below 1 is treated as a table that failed to open, even when Open did
            // not throw.
            if (SADEPEND.TableNumber() < 1 || SACSTCHG.TableNumber() < 1 || SAASSDET.TableNumber() < 1 || SABATEXT.TableNumber() < 1
                || SABATCH.TableNumber() < 1 || SATRANS.TableNumber() < 1 || SAEXTDET.TableNumber() < 1
                || SAMASTER.TableNumber() < 1 || SALOCMAS.TableNumber() < 1
                || SACUSSTK.TableNumber() < 1 || SASTKLOC.TableNumber() < 1 || SASTKLOCDef.TableNumber() < 1 || SOBAKORD.TableNumber() < 1
                || SODETAIL.TableNumber() < 1 || SOHEADER.TableNumber() < 1 || ARMASTER.TableNumber() < 1 || ARHISHEA.TableNumber() < 1
                || SYSBRNCH.TableNumber() < 1 || SYSDESC.TableNumber() < 1 || SYSDTTAX.TableNumber() < 1
                || SYSEXCHN.TableNumber() < 1 || SYSDEFLT.TableNumber() < 1
                || ARCARIER.TableNumber() < 1 || ARDELIV.TableNumber() < 1
                || ARDISSEC.TableNumber() < 1 || ARTRANS.TableNumber() < 1 || ARGLINT.TableNumber() < 1)
            {
                AddError(ref dtErrors ,"SOIMP006","System error","Cannot open Nexus Tables","I");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.MainLoop: Cannot open Nexus Tables");

                return "";
            }
            // Set only after both checks pass, so ImportOrderCloseTables closes nothing unless
            // every table passed the checks.
            TablesOpened = true;

            // Column ordinals are looked up again on each call, after the tables are opened.
            sysexchn_SELL_RATE1_Ord = SYSEXCHN.Ordinal("SELL_RATE1");
            samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
            armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");
            // The company name is matched case-insensitively. When it matches, overwriting an
            // existing order and the duplicate customer order check are both turned off further
            // down.
            bCyretro = SYSCONT.COMPANY.ToUpper().Contains("CYRETRO");

            try
            {
                // The price, discount and tax helper holds its own connection.
                // PriceDiscTaxCloseConnection closes it in both catch blocks and in
                // ImportOrderCloseTables.
                PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);

                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MainLoop - LogPoint: 10000");

                importDataSet = ImportDataSet;
                importDataSet.AcceptChanges();
                // Primes the first import line before any order is built. The overwrite check
                // below runs only when SEQEOF is already set after this first read.
                ReadLine(sSubstitute);
                if (SEQEOF)
                {
                    if (importDataSet.Tables["HEADER"].Rows.Count > 0)
                    {
                        // Only the first header row decides overwriting, and only the value "Y",
                        // in any case, turns it on.
                        OVERWRITE_SO = importDataSet.Tables["HEADER"].Rows[0]["OVERWRITE_SO"].ToString().ToUpper() == "Y";
                        // Overwriting an existing order is never allowed when bCyretro is set.
                        if (bCyretro) OVERWRITE_SO = false;
                        if (OVERWRITE_SO)
                        {
                            // A blank ORDER_NO skips the lookup without adding an error.
                            if (!importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().TrimEnd().Equals(String.Empty))
                            {
                                SOHEADER.Clear();
                                SOHEADER.ORDER_NO = importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().ToUpper().Trim();
                                // Exact-match lookup on key 2 using the upper-cased, trimmed
                                // ORDER_NO. FOUND is set through the ref parameter.
                                SOHEADER.Find(ref FOUND, EQ, 2);
                                if (FOUND)
                                {
                                    if (importDataSet.Tables["DETAIL"].Rows.Count > 0)
                                    {
                                        // Orders whose status is 9 are not passed to
                                        // CheckToCancelOrder.
                                        if (SOHEADER.STATUS != 9)
                                        {
                                            CheckToCancelOrder();
                                        }
                                    }
                                    else
                                    {
                                        AddError(ref dtErrors,
                                        "SOIMP300",
                                        "Client data error",
                                        "There are no lines on this order",
                                        "E");
                                    }
                                }
                                else
                                {
                                    AddError(ref dtErrors,
                                    "SOIMP301",
                                    "Client data error",
                                    "Order No '" + importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().ToUpper().Trim() + "' not found in system",
                                    "E");
                                }
                            }
                        }
                    }
                    else
                    {
                        OVERWRITE_SO = false;
                    }
                }
                // Each pass of this loop builds one order header and consumes all of its
                // consecutive lines.
                while (!SEQEOF)
                {
                    SUBSTITUTED_ITEM = string.Empty;
                    CreateSoHeader(dtErrors);
                    if (!READ_CUST_ORDER.Trim().Equals(String.Empty))
                    {
                        object Rval;
                        // Any existing order for the same debtor and customer order number, other
                        // than the one being written, is a duplicate. It is logged as a warning
                        // when duplicates are allowed, and as an error otherwise. The check is
                        // skipped entirely when bCyretro is set.
                        Rval = dataClass.ExecuteScalar("SELECT TOP 1 [ORDER_NO] FROM soheader WHERE [DEBTOR] = @Param1 AND [CUST_ORDER] = @Param2",READ_DEBTOR.Trim(),READ_CUST_ORDER.Trim());
                        string sErrorOrder = string.Empty;
                        // A missing result or a database null becomes an empty string. The match
                        // is ignored when it is the order being written. For example, cust order
                        // "PO5" already held by order S100 while S200 is being created raises
                        // SOIMP660. It is raised as "E" unless bAllowDuplicateCustomerOrders is
                        // set, in which case it is "W".
                        if (Rval != null && Rval != DBNull.Value) sErrorOrder = (string)Rval;
                        sErrorOrder = sErrorOrder.Trim();
                        if (!bCyretro && sErrorOrder != string.Empty && sErrorOrder != SOHEADER.ORDER_NO.Trim())
                        {
                            AddError(ref dtErrors,
                            "SOIMP660",
                            (bAllowDuplicateCustomerOrders) ? "Client data warning" : "Client data error",
                            "Customer Order Number " + READ_CUST_ORDER.Trim() + " is duplicated in order (" + sErrorOrder.Trim() + ")",
                            (bAllowDuplicateCustomerOrders) ? "W" : "E");
                        }
                    }

                    // Line counters and the header error flag are reset for each new order before
                    // its details are read.
                    DETAIL_LINES = 0;
                    LINE_NO = 0;

                    HEADER_ERROR = false;

                    // Snapshot of the grouping keys. For example, three lines for debtor D1 under
                    // PO P1 followed by a line for D2 make the first three one order, and the D2
                    // line starts the next pass of the outer loop.
                    LAST_PO_NO = GENERATED_PO_NO;
                    LAST_DEBTOR = READ_DEBTOR;
                    LAST_ORDER_NO = READ_ORDER_NO;

                    // With multiple warehouses, the header warehouse comes from the import only
                    // when INC_WAREHOUSE is set, and from DEF_WAREHOUSE otherwise.
                    if (MULTI_WAREHOUSE)
                    {
                        if (INC_WAREHOUSE)
                            HEADER_WAREHOUSE = READ_WAREHOUSE;
                        else
                            HEADER_WAREHOUSE = DEF_WAREHOUSE;
                    }

                    while (
                        READ_DEBTOR == LAST_DEBTOR &&
                        GENERATED_PO_NO == LAST_PO_NO &&
                        LAST_ORDER_NO == READ_ORDER_NO &&
                        !SEQEOF)
                    {
                        // Details are created only while ORDER_OK holds. DoErrors still runs for
                        // every line, so errors on a rejected order are still reported.
                        if (ORDER_OK)
                            CreateSoDetail(dtErrors,sSubstitute);
                        DoErrors(dtErrors);
                        // Warns unless SUBSTITUTED_ITEM is blank or starts with "/". The Trim
                        // check guarantees at least one character, so Substring(0,1) cannot fail.
                        if (!SUBSTITUTED_ITEM.Trim().Equals(String.Empty) && !SUBSTITUTED_ITEM.Substring(0,1).Equals("/"))
                        {
                            AddError(ref dtErrors,
                            "SOIMP650",
                            "Client data warning",
                            "Stock Item: " + SUBSTITUTED_ITEM.Trim() + " on line: " + SODETAIL.LINE_NO.ToString() + " has been substituted",
                            "W");
                        }
                        // Advancing here is what ends the inner loop, either when a grouping key
                        // changes or when SEQEOF is set.
                        ReadLine(sSubstitute);
                    }
                    if (ORDER_OK)
                    {
                        if (!INC_PRICE)
                        {
                            bBulkDisc = false;
                        }

                        // Only orders that are still ORDER_OK after all their lines reach this
                        // update.
                        UpdateCentralDebtorAndUnlock();
                    }
                }

            }
            catch (RecordUpdateException)
            {
                // Closes the helper connection but adds no error row for this exception type.
                PriceDiscTaxCloseConnection();
            }
            catch (Exception Er)
            {
                PriceDiscTaxCloseConnection();
                dataClass.logTrace.WriteException(Er);
                // Frame 0 is the method that threw. The line number comes out as 0 when no symbol
                // file is available.
                StackTrace Code = new StackTrace(Er, true);
                AddError(ref dtErrors,
                    "SOIMP302",
                    ".Net data error",
                    "Exception: " + Er.Message.ToString().Trim() + " method =" + Code.GetFrame(0).GetMethod().Name + " line no:" + Code.GetFrame(0).GetFileLineNumber().ToString(),
                    "I");
            }

            // dtErrors.Rows.Count counts warnings too, so even a single warning suppresses the
            // trade discount line.
            if (READ_TRADE_DISC_PERCENT > 0 && dtErrors.Rows.Count == 0)
            {
                try
                {
                    SAMASTER.Clear();
                    SAMASTER.CODE = "DISCOUNT";
                    SAMASTER.WAREHOUSE = HEADER_WAREHOUSE;	// Get the price, etc. for this warehouse
                    SAMASTER.Find(ref FOUND, EQ, 1);
                    if (FOUND)
                    {
                        // The discount is taken on the order value excluding tax. For example,
                        // ORDER_VALUE 230 and TAX 30 at 5 percent give 200 / 100 * 5 = 10.00,
                        // rounded to two places with midpoints away from zero.
                        decimal vOrderValue = SOHEADER.ORDER_VALUE - SOHEADER.TAX;
                        decimal vDiscount = Math.Round((vOrderValue / 100)*READ_TRADE_DISC_PERCENT,2, MidpointRounding.AwayFromZero);
                        DataRow drNewRow = importDataSet.Tables["DETAIL"].NewRow();

                        drNewRow["CUST_ORDER"] = READ_CUST_ORDER;
                        drNewRow["SUB_SET_NUM"] = 0;
                        drNewRow["ORDER_NO"] =  READ_ORDER_NO;
                        // Numbers the discount line one after the last LINE_NO reached by the main
                        // loop.
                        drNewRow["LINE_NUMBER"] = Math.Truncate(LINE_NO + 1); 
                        drNewRow["STATUS"] = (FORWARD_ORDER) ? 2 : 4;   
                        drNewRow["DEBTOR"] = READ_DEBTOR;
                        drNewRow["BRANCH"] = READ_SALES_BRANCH_HEADER;
                        drNewRow["WAREHOUSE"] = HEADER_WAREHOUSE;
                        drNewRow["ITEM"] = "DISCOUNT";
                        drNewRow["DESCRIPTION"] = SAMASTER.DESCRIPTION;
                        // A quantity of -1 at the positive discount price gives a negative line
                        // value.
                        drNewRow["QUANTITY"] = -1;
                        drNewRow["PRICE_CODE"] = 1;
                        drNewRow["PRICE"] = vDiscount;
                        drNewRow["TAX"] = 0;
                        drNewRow["DISC_PERCENT"] = 0;
                        drNewRow["DISSECTION"] = String.Empty;
                        drNewRow["DISSECTION_COS"] = String.Empty;
                        drNewRow["DELIVERY_DATE"] = DateTime.Today.Date;
                        drNewRow["BATCH"] = String.Empty;
                        drNewRow["LINE_TYPE"] = "N";
                        drNewRow["COMPONENT_HISTORY"] = String.Empty;
                        drNewRow["COMPONENT_PRINT"] = String.Empty;

                        // AcceptChanges marks the appended row unchanged. ReadLine is then called
                        // before CreateSoDetail, the same read-then-create order the main loop
                        // uses.
                        importDataSet.Tables["DETAIL"].Rows.Add(drNewRow);
                        importDataSet.Tables["DETAIL"].AcceptChanges();

                        ReadLine(sSubstitute);



                        // Both flags are forced on and never restored, so checkComponentStock
                        // below always sees INC_WAREHOUSE as true after a discount line.
                        if (!INC_PRICE)
                            INC_PRICE = true;
                        if (!INC_WAREHOUSE)
                            INC_WAREHOUSE = true;


                        CreateSoDetail(dtErrors,sSubstitute);

                    }
                }
                catch (Exception Er)
                {
                    dataClass.logTrace.WriteException(Er);
                    StackTrace Code = new StackTrace(Er, true);
                    // Unlike SOIMP302 in the main catch, this error is raised with status "E",
                    // which empties the returned order number.
                    AddError(ref dtErrors,
                    "SOIMP307",
                    ".Net data error",
                    "Exception: " + Er.Message.ToString().Trim() + " method =" + Code.GetFrame(0).GetMethod().Name + " line no:" + Code.GetFrame(0).GetFileLineNumber().ToString(),
                    "E");
                }
            }
            // The break stops the scan at the first row whose status is not "W", so iErr is only
            // ever 0 or 1.
            int iErr = 0;
            foreach (DataRow dr in dtErrors.Rows)
            {
                if (!dr["ErrorStatus"].ToString().Trim().Equals("W"))
                {
                    iErr++;
                    break;
                }
            }
            if (iErr.Equals(0))
            {
                dtSoheader.Clear();
                dtSodetail.Clear();
                // Reloads the saved order from the database by sOrderNumber. SOIMP303 and SOIMP304
                // are added after the error check has passed, so the order number is still
                // returned even when they occur.
                dataClass.PopulateHeaderTable("SELECT * FROM SOHEADER WHERE ORDER_NO = @Param",sOrderNumber.TrimEnd(),ref dtSoheader);
                if (!(dtSoheader.Rows.Count > 0))
                {
                    AddError(ref dtErrors,
                    "SOIMP303",
                    "Internal Nexus error",
                    "Cannot refind order header",
                    "E");
                }
                dataClass.PopulateDetailTable("SELECT * FROM SODETAIL WHERE ORDER_NO = @Param",sOrderNumber.TrimEnd(),ref dtSodetail);
                if (dtSodetail.Rows.Count > 0)
                {
                    checkComponentStock(dtSodetail);
                }
                else
                {
                    AddError(ref dtErrors,
                    "SOIMP304",
                    "Internal Nexus error",
                    "Cannot refind order details",
                    "E");
                }
            }
            else
                sOrderNumber = String.Empty;

            // Reached on every path except the two early returns, so tables opened in this call
            // are closed here.
            ImportOrderCloseTables();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.MainLoop - LogPoint: 59999");
            return sOrderNumber;
        }

        internal void PriceDiscTaxCloseConnection()
        {
            // Closes the connection only when the helper exists and its connection is open. A
            // failure to close is logged and swallowed.
            if (PriceDiscTaxAPI != null && PriceDiscTaxAPI.dbConnection.State == ConnectionState.Open)
            {
                try
                {
                    PriceDiscTaxAPI.dbConnection.Close();
                }
                catch (Exception er)
                {
                    dataClass.logTrace.WriteException(er);
                }
            }
        }

        internal void ImportOrderCloseTables()
        {
            // Makes repeated calls harmless, because TablesOpened is reset to false at the end.
            if (!TablesOpened)
                return;
            SADEPEND.Close();
            SACSTCHG.Close();
            SAASSDET.Close();
            SABATEXT.Close();
            SABATCH.Close();
            SATRANS.Close();
            SAEXTDET.Close();
            SAMASTER.Close();
            SAWHOUSE.Close();
            SALOCMAS.Close();
            SACUSSTK.Close();
            SASTKLOC.Close();
            SASTKLOCDef.Close();
            SOBAKORD.Close();
            SODETAIL.Close();
            SOHEADER.Close();
            ARMASTER.Close();
            ARHISHEA.Close();
            SYSBRNCH.Close();
            SYSDESC.Close();
            SYSDTTAX.Close();
            SYSEXCHN.Close();
            SYSDEFLT.Close();
            ARCARIER.Close();
            ARDELIV.Close();
            ARDISSEC.Close();
            ARTRANS.Close();
            ARGLINT.Close();
            PriceDiscTaxCloseConnection();
            TablesOpened = false;
        }
        #endregion MainLoop

        /// <summary>
        /// For each detail row of type "E" or "C", looks up the item in the row's warehouse when
        /// INC_WAREHOUSE is set, or in DEF_WAREHOUSE otherwise. It then writes into SPARE_NUM_1.
        /// For example, 10 available with 3 ordered stores 7 on an "E" row and 10 on a "C" row.
        /// Rows whose item is not found are left unchanged, and only the in-memory table is
        /// updated.
        /// </summary>
        private void checkComponentStock(DataTable dt)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckComponentStock- LogPoint: 50000");
            int n = dt.Rows.Count;
            // The constructor arguments build zero with a scale of two, that is 0.00.
            decimal availableQty = new decimal(0,0,0,false,2);
            decimal orderQty;
            orderQty = 0;
            for (int index =0; index<n;index++)
            {
                if (dt.Rows[index]["L_TYPE"].ToString().Equals("E") || dt.Rows[index]["L_TYPE"].ToString().Equals("C"))
                {
                    if (INC_WAREHOUSE)
                    {
                        FOUND = dataClass.SAMASTER_FIND(dt.Rows[index]["WAREHOUSE"].ToString().TrimEnd(),dt.Rows[index]["ITEM"].ToString().TrimEnd());
                    }
                    else
                    {
                        FOUND = dataClass.SAMASTER_FIND(DEF_WAREHOUSE.TrimEnd(),dt.Rows[index]["ITEM"].ToString().TrimEnd());
                    }
                    if (FOUND)
                    {
                        availableQty = dataClass.samaster_AVAILABLE;
                        orderQty = 0;
                        // A quantity that cannot be parsed with the current culture is treated as
                        // 0.00, so an "E" row then stores the full available amount.
                        if (!decimal.TryParse(dt.Rows[index]["QUANTITY"].ToString(),out orderQty))
                        {
                            orderQty = new decimal(00,0,0,false,2);
                        }
                        if (dt.Rows[index]["L_TYPE"].ToString().Equals("E"))
                            dt.Rows[index]["SPARE_NUM_1"] = availableQty - orderQty;
                        else
                            dt.Rows[index]["SPARE_NUM_1"] = availableQty;
                    }
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckComponentStock- LogPoint: 59999");
        }

        internal void CheckDebtorTag()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckDebtorTag - LogPoint: 50000");
            // ExecuteScalar returns only the first column of the first row, so when several tags
            // match, the first row returned wins.
            object sValue = dataClass.ExecuteScalar("SELECT [DEBTOR] FROM ARDEBTAG WHERE [STRING] = @Param AND TAG_CODE = 'SPOTLESS'",READ_DEBTOR.Trim());
            if (sValue != null && sValue != DBNull.Value)
            {
                READ_DEBTOR = (string)sValue;
            }
            else
            {
                object nRecs;
                // The SYSTAGS queries run only when the NexusTables registry lists systags. A null
                // count leaves nRecords at 0 and skips them.
                nRecs = dataClass.ExecuteScalar("SELECT count(*) FROM NexusTables WHERE  tablename = 'systags'");
                int nRecords = 0;
                if (nRecs != null)
                    nRecords = (int)nRecs;
                if (nRecords > 0)
                {
                    // Tried only when the ARDEBTAG lookup finds nothing. The tag code from that
                    // query is tried first, then EDICODE, and READ_DEBTOR is left unchanged when
                    // neither matches.
                    sValue = dataClass.ExecuteScalar("SELECT [TAG_OWNER1] FROM SYSTAGS WHERE TAG_TYPE = 'ARMASTER' AND TAG_VALUE = @param AND TAG_CODE = 'SPOTLESS'",READ_DEBTOR.Trim());
                    if (sValue != null && sValue != DBNull.Value)
                    {
                        READ_DEBTOR = (string)sValue;
                    }
                    else
                    {
                        sValue = dataClass.ExecuteScalar("SELECT [TAG_OWNER1] FROM SYSTAGS WHERE TAG_TYPE = 'ARMASTER' AND TAG_VALUE = @Param AND TAG_CODE = 'EDICODE'",READ_DEBTOR.Trim());
                        if (sValue != null && sValue != DBNull.Value)
                        {
                            READ_DEBTOR = (string)sValue;
                        }

                    }
                }

            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckDebtorTag - LogPoint: 59999");
        }
    }
}
