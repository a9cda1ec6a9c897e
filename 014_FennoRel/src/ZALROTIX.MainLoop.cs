/*
 * Imports a sales order from a data set into the system tables and returns the order number it
 * saved, or an empty string when the import failed. MainLoop opens every table handle, caches
 * column ordinals and then calls ReadLine to step through the input, so the instance fields it
 * shares with the other members always describe the current line. Lines are grouped into orders by
 * debtor, generated PO number and order number: each group gets one header from CreateSoHeader and
 * one detail per line from CreateSoDetail. After the loop it can add a trade-discount line, then
 * re-reads the saved order only if every logged error is a warning. ImportOrderCloseTables closes
 * everything and uses the TablesOpened flag to know whether there is anything to close.
 */
using System;
using System.Data;
using Brarara;
using MireFen;
using System.Windows.Forms;
using System.Data.SqlClient;
using SYCLDMOD;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        #region Validation methods
        /// <summary>
        /// Returns an empty string when the dissection is blank or ARDISSEC_FIND finds it for the
        /// branch. Otherwise it returns one line of error text ending in CRLF, which callers can
        /// append to other messages. The lookup result also overwrites the shared FOUND field.
        /// </summary>
        private string sValidateDissection(string sBranch, string sDissection)
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.sValidateDissection - LogPoint: 50000");
            string sReturn = string.Empty;
            // A value that is empty or only trailing spaces skips the lookup completely and counts
            // as valid.
            if (!sDissection.TrimEnd().Equals(string.Empty))
            {
                FOUND = dataClass.ARDISSEC_FIND(sBranch, sDissection);

                if (!FOUND)
                    sReturn = sReturn + "Dissection not found '" + sDissection.Trim() + "\r\n";

            }
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.sValidateDissection - LogPoint: 59999");
            return sReturn;
        }

        /// <summary>Manages the complete import</summary>
        /// <returns>The imported order number, or an empty string when the import failed</returns>
        public string MainLoop(System.Data.DataSet ImportDataSet, bool bAllocate, ref System.Data.DataTable dtErrors, string sSubstitute)
        {
            // The flag stays false until every table has opened and passed the check below, so
            // ImportOrderCloseTables does nothing for a run that stopped before that point.
            TablesOpened = false;
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.MainLoop - LogPoint: 50000");

            // The caller's error table is also kept in a field, so members that do not receive it
            // as a parameter add to the same rows.
            this.dtErrors = dtErrors;

            // The calendar module is built for today's date on the shared database connection and
            // is initialised before any line is read.
            sysCalendarModule = new SYCLDMOD.SYCLDMOD(READ_OPERATOR, System.DateTime.Now.Date, dataClass.sqlInterface.dbConnection);
            sysCalendarModule.CLNDR_INITIALISE(
                "FennoRel",
                "",
                sysCalendarModule.GetSaModuleCode(),
                "");

            // initVariables runs only while bVariablesInitialised is false.
            if (!bVariablesInitialised)
                initVariables();

            bAllocateStock = bAllocate; 

            // Any exception while opening a table ends the import at once with SOIMP005 and an
            // empty return value.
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
            catch (System.Exception e)
            {
                dataClass.logTrace.WriteException(e);
                AddError(ref dtErrors, "SOIMP005", "System error", "Cannot open Nexus Tables - " + e.Message.ToString(), "E");
                return "";
            }

            // An open that throws nothing but leaves a TableNumber below 1 on any listed table is
            // also treated as a failure, reported as SOIMP006.
            if (SADEPEND.TableNumber() < 1 || SACSTCHG.TableNumber() < 1 || SAASSDET.TableNumber() < 1 || SABATEXT.TableNumber() < 1 || SABATCH.TableNumber() < 1 || SATRANS.TableNumber() < 1 || SAEXTDET.TableNumber() < 1 || SAMASTER.TableNumber() < 1 || SALOCMAS.TableNumber() < 1 || SACUSSTK.TableNumber() < 1 || SASTKLOC.TableNumber() < 1 || SASTKLOCDef.TableNumber() < 1 || SOBAKORD.TableNumber() < 1 || SODETAIL.TableNumber() < 1 || SOHEADER.TableNumber() < 1 || ARMASTER.TableNumber() < 1 || ARHISHEA.TableNumber() < 1 ||
                SYSBRNCH.TableNumber() < 1 || SYSDESC.TableNumber() < 1 || SYSDTTAX.TableNumber() < 1 || SYSEXCHN.TableNumber() < 1 || SYSDEFLT.TableNumber() < 1 || ARCARIER.TableNumber() < 1 || ARDELIV.TableNumber() < 1 || ARDISSEC.TableNumber() < 1 || ARTRANS.TableNumber() < 1 || ARGLINT.TableNumber() < 1
                )
            {
                AddError(ref dtErrors, "SOIMP006", "System error", "Cannot open Nexus Tables", "E");
                dataClass.logTrace.WriteCritical("FennoRel.ZALROTIX.MainLoop: Cannot open Nexus Tables");
                return "";
            }

            TablesOpened = true;

            // Column ordinals are looked up once for each import so later code can read these
            // fields by position.
            sysexchn_SELL_RATE1_Ord = SYSEXCHN.Ordinal("SELL_RATE1");
            samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
            armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            armaster_DELIVERY_TIME1_Ord = ARMASTER.Ordinal("DELIVERY_TIME1");
            artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");
            // The company name is compared in upper case, so any spelling of CYRETRO in it turns
            // off overwrite mode and the duplicate customer order check.
            bCyretro = SYSCONT.COMPANY.ToUpper().Contains("CYRETRO");

            try
            {
                // The price, discount and tax helper gets its own connection string. Its
                // connection is closed by PriceDiscTaxCloseConnection when an exception occurs or
                // when the tables are closed.
                PriceDiscTaxAPI = new clsDiscountTax(this.dataClass.sqlInterface.sSqlConnectionString, false);

                dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.MainLoop - LogPoint: 10000");

                importDataSet = ImportDataSet;
                importDataSet.AcceptChanges();
                bCalendarSaDatePeriodSet = false;
                bCalendarDrDatePeriodSet = false;

                // The first read primes the loops below. The overwrite check runs only when that
                // first read already reports end of data.
                ReadLine(sSubstitute);
                if (SEQEOF)
                {
                    if (importDataSet.Tables["HEADER"].Rows.Count > 0)
                    {
                        // Only the first HEADER row is consulted, and "y" or "Y" turns overwrite
                        // on.
                        OVERWRITE_SO = importDataSet.Tables["HEADER"].Rows[0]["OVERWRITE_SO"].ToString().ToUpper() == "Y";
                        if (bCyretro) OVERWRITE_SO = false;

                        if (OVERWRITE_SO)
                        {
                            if (!importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().TrimEnd().Equals(string.Empty))
                            {
                                SOHEADER.Clear();
                                SOHEADER.ORDER_NO = importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().ToUpper().Trim();
                                // The header is looked up by upper-cased, trimmed order number
                                // with key 2. A found order with detail rows and a status other
                                // than 9 goes to CheckToCancelOrder; a found order with no detail
                                // rows gets SOIMP300; an order that is not found gets SOIMP301.
                                SOHEADER.Find(ref FOUND, EQ, 2);
                                if (FOUND)
                                {
                                    if (importDataSet.Tables["DETAIL"].Rows.Count > 0)
                                    {
                                        if (SOHEADER.STATUS != 9)
                                        {
                                            CheckToCancelOrder();
                                        }
                                    }
                                    else
                                    {
                                        AddError(ref dtErrors, "SOIMP300", "Client data error", "There are no lines on this order", "E");
                                    }
                                }
                                else
                                {
                                    AddError(ref dtErrors, "SOIMP301", "Client data error", "Order No '" + importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().ToUpper().Trim() + "' not found in system", "E");
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no header rows there is nothing to overwrite.
                        OVERWRITE_SO = false;
                    }
                }

                // Each pass of the outer loop creates one order header and consumes every
                // following line that has the same grouping key.
                while (!SEQEOF)
                {
                    bCalendarSaDatePeriodSet = false;
                    bCalendarDrDatePeriodSet = false;
                    SUBSTITUTED_ITEM = string.Empty;
                    this.CreateSoHeader(dtErrors);
                    // Looks for another order with the same debtor and customer order number.
                    // Example: debtor D1 with customer order PO7 is already on order 000123 while
                    // the current header is 000130, which gives SOIMP660, logged as a warning when
                    // bAllowDuplicateCustomerOrders is set and as an error otherwise.
                    if (!READ_CUST_ORDER.Trim().Equals(string.Empty))
                    {
                        object o1 = dataClass.ExecuteScalar("SELECT TOP 1 [ORDER_NO] FROM soheader WHERE [DEBTOR] = @Param1 AND [CUST_ORDER] = @Param2", READ_DEBTOR.Trim(), READ_CUST_ORDER.Trim());
                        string sFoundOrderNo = string.Empty;
                        // No row or a NULL value leaves the found number empty, so no duplicate is
                        // reported.
                        if (o1 != null && !(o1 is System.DBNull))
                            sFoundOrderNo = (string)o1;

                        sFoundOrderNo = sFoundOrderNo.Trim();
                        if ( !bCyretro && sFoundOrderNo != string.Empty && sFoundOrderNo != this.SOHEADER.ORDER_NO.Trim())
                        {
                            AddError(ref dtErrors, "SOIMP660", bAllowDuplicateCustomerOrders ? "Client data warning" : "Client data error", "Customer Order Number " + READ_CUST_ORDER.Trim() + " is duplicated in order (" + sFoundOrderNo.Trim() + ")", bAllowDuplicateCustomerOrders ? "W" : "E");
                        }
                    }

                    // Counters are reset for each order, and the LAST_ fields capture the grouping
                    // key that the inner loop compares against.
                    DETAIL_LINES = 0;
                    LINE_NO = 0;
                    HEADER_ERROR = false;
                    LAST_PO_NO = GENERATED_PO_NO;
                    LAST_DEBTOR = READ_DEBTOR;
                    LAST_ORDER_NO = READ_ORDER_NO;
                    // Only in multi-warehouse mode, the header warehouse comes from the input line
                    // when warehouses are included and from the default otherwise.
                    if (MULTI_WAREHOUSE)
                    {
                        if (INC_WAREHOUSE)
                            HEADER_WAREHOUSE = READ_WAREHOUSE;
                        else
                            HEADER_WAREHOUSE = DEF_WAREHOUSE;
                    }

                    // A change in debtor, generated PO number or order number, or the end of data,
                    // ends the current order and returns to the outer loop.
                    while ((READ_DEBTOR == LAST_DEBTOR) && (GENERATED_PO_NO == LAST_PO_NO) && (LAST_ORDER_NO == READ_ORDER_NO) && !SEQEOF)
                    {
                        // Lines are only created while ORDER_OK holds, but DoErrors runs for every
                        // line read.
                        if (ORDER_OK) CreateSoDetail(dtErrors, sSubstitute);
                        DoErrors(dtErrors);

                        // A substituted item produces warning SOIMP650 unless its code starts with
                        // "/". The reported line number is the one currently held in SODETAIL.
                        if (!SUBSTITUTED_ITEM.Trim().Equals(string.Empty) && !SUBSTITUTED_ITEM.Substring(0, 1).Equals("/"))
                        {
                            AddError(ref dtErrors, "SOIMP650", "Client data warning", "Stock Item: " + SUBSTITUTED_ITEM.Trim() + " on line: " + SODETAIL.LINE_NO.ToString() + " has been substituted", "W");
                        }

                        ReadLine(sSubstitute);
                    }
                    // Bulk discount is cleared when prices are not supplied, and then the order is
                    // finished through UpdateCentralDebtorAndUnlock.
                    if (ORDER_OK)
                    {
                        if (!INC_PRICE)
                        {
                            //Bulk discount currently only exists when price or discount is missing                
                            bBulkDisc = false;
                        }

                        this.UpdateCentralDebtorAndUnlock();
                    }
                }
            }
            catch (RecordUpdateException)
            {
                // A RecordUpdateException only closes the pricing connection; MainLoop adds no
                // error row for it.
                PriceDiscTaxCloseConnection();
            }
            catch (System.Exception e)
            {
                // Any other exception is logged and recorded as SOIMP302 after the pricing
                // connection is closed.
                PriceDiscTaxCloseConnection();
                dataClass.logTrace.WriteException(e);
                AddError(ref dtErrors, "SOIMP302", ".Net data error", "Exception: " + e.Message.ToString().Trim() + " method =MainLoop", "E");
            }

            // The discount line is added only when the percentage is positive and the error table
            // has no rows at all, so even a warning blocks it.
            if (READ_TRADE_DISC_PERCENT > 0 && dtErrors.Rows.Count == 0)
            {
                //This function assumes that the import spreadsheet data is not sorted/grouped
                //Trade discount is only supported within a debtor order so that this can be done.
                try
                {
                    // A stock item coded DISCOUNT must exist in the header warehouse, otherwise no
                    // discount line is added.
                    SAMASTER.Clear();
                    SAMASTER.CODE = "DISCOUNT";
                    SAMASTER.WAREHOUSE = HEADER_WAREHOUSE;
                    SAMASTER.Find(ref FOUND,EQ,1);
                    if (FOUND)
                    {
                        // Example: ORDER_VALUE 1150 and TAX 150 give a Total of 1000, and 5
                        // percent gives 50.00. Rounding is to two places away from zero, so 12.345
                        // becomes 12.35.
                        decimal Total = SOHEADER.ORDER_VALUE - SOHEADER.TAX;
                        decimal Disc = System.Math.Round((Total / 100) * (READ_TRADE_DISC_PERCENT), 2, MidpointRounding.AwayFromZero);
                        DataRow myNewDetailRow;

                        myNewDetailRow = importDataSet.Tables["DETAIL"].NewRow();

                        myNewDetailRow["CUST_ORDER"] = READ_CUST_ORDER;
                        myNewDetailRow["SUB_SET_NUM"] = 0;
                        myNewDetailRow["ORDER_NO"] = READ_ORDER_NO;
                        // The new line number is LINE_NO + 1, truncated, and status 2 is used for
                        // forward orders, 4 otherwise. Quantity -1 at the positive Disc price
                        // makes the line reduce the order value.
                        myNewDetailRow["LINE_NUMBER"] = System.Math.Truncate(LINE_NO + 1);
                        myNewDetailRow["STATUS"] = FORWARD_ORDER ? 2:4;
                        myNewDetailRow["DEBTOR"] = READ_DEBTOR;
                        myNewDetailRow["BRANCH"] = READ_SALES_BRANCH_HEADER;
                        myNewDetailRow["WAREHOUSE"] = HEADER_WAREHOUSE;
                        myNewDetailRow["ITEM"] = "DISCOUNT"; 
                        myNewDetailRow["DESCRIPTION"] = SAMASTER.DESCRIPTION;
                        myNewDetailRow["QUANTITY"] = -1;
                        myNewDetailRow["PRICE_CODE"] = 1;
                        myNewDetailRow["PRICE"] = Disc;
                        myNewDetailRow["TAX"] = 0;
                        myNewDetailRow["DISC_PERCENT"] = 0;
                        myNewDetailRow["DISSECTION"] = string.Empty;
                        myNewDetailRow["DISSECTION_COS"] =string.Empty;
                        myNewDetailRow["DELIVERY_DATE"] = DateTime.Today.Date;
                        myNewDetailRow["BATCH"] = string.Empty;
                        myNewDetailRow["LINE_TYPE"] = "N";
                        myNewDetailRow["COMPONENT_HISTORY"] = string.Empty;
                        myNewDetailRow["COMPONENT_PRINT"] = string.Empty;

                        // The row is added and accepted in DETAIL before ReadLine and
                        // CreateSoDetail run. INC_PRICE and INC_WAREHOUSE are forced on beforehand
                        // and stay on afterwards.
                        importDataSet.Tables["DETAIL"].Rows.Add(myNewDetailRow);
                        importDataSet.Tables["DETAIL"].AcceptChanges();

                        ReadLine(sSubstitute);
                        if (!INC_PRICE) INC_PRICE = true;
                        if (!INC_WAREHOUSE) INC_WAREHOUSE = true;
                        CreateSoDetail(dtErrors, sSubstitute);

                    }
                }
                catch (System.Exception e)
                {
                    dataClass.logTrace.WriteException(e);
                    AddError(ref dtErrors, "SOIMP307", ".Net data error", "Exception: " + e.Message.ToString().Trim() + " method =MainLoop", "E");
                }
            }
            // The loop stops at the first row whose status is not W, so iErrorCount is only ever 0
            // or 1 and acts as a flag.
            int iErrorCount = 0;
            foreach (DataRow Row in dtErrors.Rows)
            {
                if (!Row["ErrorStatus"].ToString().Trim().Equals("W"))
                {
                    iErrorCount++;
                    break;
                }
            }
            // With only warnings, the saved header and details are reloaded by sOrderNumber. No
            // header gives SOIMP303, and no details give SOIMP304; otherwise component stock is
            // filled in.
            if (iErrorCount.Equals(0))
            {
                dtSoheader.Clear();
                dtSodetail.Clear();
                dataClass.PopulateHeaderTable("SELECT * FROM SOHEADER WHERE ORDER_NO = @Param", sOrderNumber.TrimEnd(), ref dtSoheader);
                if (!(dtSoheader.Rows.Count > 0))
                {
                    AddError(ref dtErrors, "SOIMP303", "Internal Nexus error", "Cannot refind order header", "E");
                }
                dataClass.PopulateDetailTable("SELECT * FROM SODETAIL WHERE ORDER_NO = @Param", sOrderNumber.TrimEnd(), ref dtSodetail);
                if (dtSodetail.Rows.Count > 0)
                {
                    checkComponentStock(dtSodetail);
                }
                else
                {
                    AddError(ref dtErrors, "SOIMP304", "Internal Nexus error", "Cannot refind order details", "E");
                }
            }
            else
                sOrderNumber = string.Empty;

            // Tables are closed on both the success and failure paths that reach this point.
            ImportOrderCloseTables();
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.MainLoop - LogPoint: 59999");
            return sOrderNumber;
        }

        /// <summary>
        /// The connection is closed only when the helper exists and its connection is open. A
        /// failure to close is logged and not rethrown.
        /// </summary>
        internal void PriceDiscTaxCloseConnection()
        {
            if (PriceDiscTaxAPI != null && PriceDiscTaxAPI.dbConnection.State == ConnectionState.Open)
            {
                try
                {
                    PriceDiscTaxAPI.dbConnection.Close();
                }
                catch (System.Exception e)
                {
                    dataClass.logTrace.WriteException(e);
                }
            }

        }

        internal void ImportOrderCloseTables()
        {
            // The guard, together with the reset at the end, makes a repeated call or a call
            // before the tables opened do nothing.
            if (!TablesOpened) return;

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

            this.PriceDiscTaxCloseConnection();

            this.TablesOpened = false;
        }

        /// <summary>
        /// Adds component stock and components available qty to dt
        /// </summary>
        private void checkComponentStock(DataTable dt)
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CheckComponentStock- LogPoint: 50000");

            // Only rows with L_TYPE E or C are updated, and only when the item is found, in the
            // row's warehouse when warehouses are included or the default otherwise. SPARE_NUM_1
            // is set to the available quantity, minus the line quantity for E rows. Example: 20
            // available and a quantity of 3 gives 17 for E and 20 for C. A quantity that does not
            // parse counts as 0.
            int iCount = dt.Rows.Count;
            decimal dAvailable = new decimal(0.00);
            decimal dComponentQty;
            dComponentQty = 0;

            for (int c = 0; c < iCount; c++)
            {
                if (dt.Rows[c]["L_TYPE"].ToString().Equals("E")|| dt.Rows[c]["L_TYPE"].ToString().Equals("C"))
                {
                    if (INC_WAREHOUSE)
                    {
                        FOUND = dataClass.SAMASTER_FIND(dt.Rows[c]["WAREHOUSE"].ToString().TrimEnd(), dt.Rows[c]["ITEM"].ToString().TrimEnd());
                    }
                    else
                    {
                        FOUND = dataClass.SAMASTER_FIND(DEF_WAREHOUSE.TrimEnd(), dt.Rows[c]["ITEM"].ToString().TrimEnd());
                    }
                    if (FOUND)
                    {
                        dAvailable = dataClass.samaster_AVAILABLE;
                        dComponentQty = 0;
                        if (!decimal.TryParse(dt.Rows[c]["QUANTITY"].ToString(), out dComponentQty))
                        {
                            dComponentQty =  new decimal(0.00);
                        }
                        
                        if (dt.Rows[c]["L_TYPE"].ToString().Equals("E"))
                            dt.Rows[c]["SPARE_NUM_1"] = dAvailable - dComponentQty;
                        else
                            dt.Rows[c]["SPARE_NUM_1"] = dAvailable;
                        
                    }
                }
            }
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CheckComponentStock- LogPoint: 59999");
        }

        internal void CheckDebtorTag()
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CheckDebtorTag - LogPoint: 50000");

            object o1 = dataClass.ExecuteScalar("SELECT [DEBTOR] FROM ARDEBTAG WHERE [STRING] = @Param AND TAG_CODE = 'SPOTLESS'", READ_DEBTOR.Trim());
            if (o1 != null && !(o1 is System.DBNull))
            {
                READ_DEBTOR = (string)o1;
            }
            else
            {
                object o2 = dataClass.ExecuteScalar("SELECT count(*) FROM NexusTables WHERE  tablename = 'systags'");
                int iTest = 0;
                // The count is read as an int, and a null result is treated as 0, so the SYSTAGS
                // lookups are skipped.
                if (o2 != null)
                    iTest = (int)o2;
                if (iTest > 0)
                {
                    o1 = dataClass.ExecuteScalar("SELECT [TAG_OWNER1] FROM SYSTAGS WHERE TAG_TYPE = 'ARMASTER' AND TAG_VALUE = @param AND TAG_CODE = 'SPOTLESS'", READ_DEBTOR.Trim());
                    if (o1 != null && !(o1 is System.DBNull))
                    {
                        READ_DEBTOR = (string)o1;
                    }
                    else
                    {
                        o1 = dataClass.ExecuteScalar("SELECT [TAG_OWNER1] FROM SYSTAGS WHERE TAG_TYPE = 'ARMASTER' AND TAG_VALUE = @Param AND TAG_CODE = 'EDICODE'", READ_DEBTOR.Trim());
                        if (o1 != null && !(o1 is System.DBNull))
                        {
                            READ_DEBTOR = (string)o1;
                        }
                    }
                }
            }
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CheckDebtorTag - LogPoint: 59999");
        }
        #endregion
    }
}
