/*
 * Imports one invoice or credit note from a DataSet with a one-row HEADER table and a DETAIL table
 * of lines, writes it to the receivables and stock tables, and can post it. ImportInvoice opens a
 * connection and hands it to importTransaction. importTransaction points every data class at that
 * connection, opens the tables, checks the header and then each line, and writes the document only
 * if no error row was added. All steps share instance state: the header and LINE_ variables, the
 * open table objects, and dtErrors. dtErrors collects coded rows whose status "W" marks a warning
 * and any other status a failure. Two helpers, for delivery runs and the document store
 * connection, work through the sales order and settings classes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;

using Brarara;
using BridaRex;

namespace MidaLix
{
    public partial class Invoice
    {
        /// <summary>
        /// ARTRANS type the import writes: "DI" for an invoice, "DC" for a credit note.
        /// </summary>
        private string sTranType = "DI";

        #region Import

        /// <summary>
        /// Imports one stock invoice (HEADER with one row, DETAIL with its lines) for the logged
        /// in user and, when UPDATE_INVOICE is set, posts it through UpdateTransaction. The result
        /// holds the ARTRANS, ARDETAIL and Errors tables; any row in Errors means nothing was
        /// imported.
        /// </summary>
        public DataSet ImportInvoice(DataSet dsInvoiceImport)
        {
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ImportInvoice - LogPoint: 50000");

            // Refused before any connection is opened. In this file, status "I" marks system or
            // caller problems and "E" marks bad data in the import.
            if (sLoggedInUser.Trim().Equals(string.Empty))
                return importRefused("INVIMP001", "Calling application", "User not logged in", "I");

            // As CreateReceipt does, each import opens its own connection from the INI file.
            SqlInterface sqlImport = new SqlInterface();
            // The relative path "." makes the INI file be looked for in the current working
            // directory.
            sqlImport.sSqlPFXINIPath = ".";
            string sConnect = string.Empty;
            try
            {
                // A failed open becomes message text, so the caller gets an INVIMP002 row rather
                // than an exception.
                sqlImport.SQLOpenConnection();
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
                sConnect = ex.Message;
            }

            if (!sConnect.Equals(string.Empty))
                return importRefused("INVIMP002", "System error", "No SQL connection: " + sConnect, "I");

            // The same worker handles credit notes. Here the type and the header column that asks
            // for posting are fixed to the invoice ones.
            DataSet dsResult = importTransaction(dsInvoiceImport, ref sqlImport, "DI", "UPDATE_INVOICE");
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ImportInvoice - LogPoint: 59999");
            return dsResult;
        }

        /// <summary>
        /// Writes one invoice or credit note (sType "DI" or "DC") from the import tables, all in
        /// one go after every line has been validated, and posts it when the header column
        /// sUpdateColumn is true.
        /// </summary>
        internal DataSet importTransaction(DataSet dsImport, ref SqlInterface sqlImport, string sType, string sUpdateColumn)
        {
            // Clears the previous call's result first, so an early refusal below returns only its
            // own error row.
            resetReturn();

            // Every data class is given the caller's connection, so the reads, writes and posting
            // below all go through one connection.
            this.sqlInterface = sqlImport;
            this.dataClass.sqlInterface = sqlImport;
            this.invoice.dataClass.sqlInterface = sqlImport;
            this.zalrotix.dataClass.sqlInterface = sqlImport;
            // The sales order class logs through this class's trace when it has none of its own.
            if (this.zalrotix.dataClass.logTrace == null) this.zalrotix.dataClass.logTrace = this.dataClass.logTrace;

            // Only the shape of the import is checked before the tables are opened. Each refusal
            // returns at once with a single error row.
            if (!dsImport.Tables.Contains("HEADER") || dsImport.Tables["HEADER"].Rows.Count < 1)
                return importRefused("INVIMP100", "Client data error", "No Records in Import Header", "E");
            if (dsImport.Tables["HEADER"].Rows.Count > 1)
                return importRefused("INVIMP101", "Client data error", "There must not be more than 1 record in the Import Header", "E");
            if (!dsImport.Tables.Contains("DETAIL") || dsImport.Tables["DETAIL"].Rows.Count < 1)
                return importRefused("INVIMP102", "Client data error", "No Records in Import Detail", "E");
            if (sqlImport == null || !SQLConnectionOK())
                return importRefused("INVIMP002", "System error", "No SQL connection", "I");

            // openImportTables returns "OK" or a message that becomes the error text.
            string sOpen = openImportTables();
            if (!sOpen.Equals("OK"))
                return importRefused("INVIMP005", "System error", sOpen, "I");

            // Kept in the field so the later write steps of this import use this call's type
            // rather than the last one.
            sTranType = sType;
            try
            {
                readXMLHeader(dsImport.Tables["HEADER"].Rows[0], sUpdateColumn);
                validateHeader();

                // Every line is checked before anything is written, so a bad line leaves no
                // half-written document behind.
                int iLine = 0;
                foreach (DataRow detailRow in dsImport.Tables["DETAIL"].Rows)
                {
                    // Lines are numbered from 1 in table order; this number appears in the error
                    // texts.
                    iLine++;
                    readXMLDetail(detailRow, dsImport);
                    // Passing true makes each problem an error row instead of an exception, so
                    // every line gets checked.
                    validateLine(detailRow, iLine, true);
                }

                if (dtErrors.Rows.Count == 0)
                {
                    // SYSVARS is cleared and reread just before the write and unlocked after it,
                    // so the write works from its current record.
                    zalrotix.SYSVARS.Clear();
                    zalrotix.SYSVARS.Reread();
                    writeInvoice(dsImport, ref dtErrors);
                    zalrotix.SYSVARS.Unlock();

                    // A receipt paid with the invoice is created and applied to it.
                    if (sType.Equals("DI") && RECEIPT_AMOUNT != 0)
                    {
                        // The receipts component is opened from the connection string rather than
                        // from the shared connection object.
                        arReceipts = new ETARReceiptsX64.ARReceiptsX64(sqlImport.sSqlConnectionString, 0);
                        string sReceipt = createArReceipt(RECEIPT_AMOUNT);
                        // A failed receipt only adds a "W" row, which does not count as a failure
                        // below, so the invoice is still returned and can still be posted.
                        if (!sReceipt.Equals("OK"))
                            AddError(ref dtErrors, "INVIMP300", "Application warning", "Receipt not created: " + sReceipt, "W");
                    }
                }
            }
            catch (RecordUpdateException)
            {
                // TranUpdateException has rolled back and written the error row.
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
                // Any other exception is logged and handed to TranUpdateException. This includes a
                // date that does not convert, or an AGE outside the int range.
                TranUpdateException("MidaLix.Invoice.ImportInvoice: Ex: " + ex.Message, false);
            }

            // Failure means any row whose trimmed ErrorStatus is not "W". With only the INVIMP300
            // receipt warning present, bFailed stays false.
            bool bFailed = dtErrors.AsEnumerable().Any(dr => !dr["ErrorStatus"].ToString().Trim().Equals("W"));
            if (!bFailed && UPDATE_INVOICE)
            {
                // Posting goes through the same path as a caller of UpdateTransaction; it fills
                // dsReturn with the posted ARTRANS and ARDETAIL rows.
                string sInit = ZALROTIXTransactionUpdate_Initialise(ref sqlImport);
                if (sInit.Equals("OK"))
                {
                    UpdateTransaction(TRAN_NO);
                }
                else
                {
                    // bFailed was computed before this row is added, so the written rows are still
                    // read back below.
                    AddError(ref dtErrors, "INVIMP301", "Application error", sInit, "I");
                }
            }

            // The tables are built here only when posting has not filled the result: the written
            // rows are read back by TRAN_NO, or empty tables are used when the import failed.
            if (dsReturn.Tables.Count == 0)
            {
                DataTable dtImportedArtrans = new DataTable("ARTRANS");
                DataTable dtImportedArdetail = new DataTable("ARDETAIL");
                if (!bFailed)
                {
                    dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", TRAN_NO, ref dtImportedArtrans);
                    dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", TRAN_NO, ref dtImportedArdetail);
                }
                dsReturn.Tables.Add(dtImportedArtrans);
                dsReturn.Tables.Add(dtImportedArdetail);
                // dtErrors can be added again because resetReturn detached it from any earlier
                // set.
                dsReturn.Tables.Add(dtErrors);
            }

            try
            {
                // Errors while closing are only logged, so they cannot replace the result.
                closeImportTables();
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
            }
            // Marks the tables as closed; the next call opens them again.
            bImportInvoiceInitialised = false;
            // The caller receives the error rows in the unchanged state.
            dtErrors.AcceptChanges();
            return dsReturn;
        }

        /// <summary>
        /// Empties the returned set and the error table, so a result holds only this call. The
        /// error table is also taken out of the set that PrintInvoice last returned it in.
        /// </summary>
        private void resetReturn()
        {
            // Removes from the end so the indexes still to be visited stay valid.
            for (int i = dsReturn.Tables.Count - 1; i >= 0; i--)
                dsReturn.Tables.Remove(dsReturn.Tables[i]);
            // A DataTable can belong to only one DataSet, so dtErrors must be detached before it
            // is added to dsReturn again.
            if (dtErrors.DataSet != null) dtErrors.DataSet.Tables.Remove(dtErrors);
            dtErrors.Clear();
            // Columns are added only when the table has fewer than the four it needs, in practice
            // on first use.
            if (dtErrors.Columns.Count < 4) initialiseErrorTable();
        }

        /// <summary>
        /// The result of an import that stopped before anything was written: empty ARTRANS and
        /// ARDETAIL and one error row.
        /// </summary>
        private DataSet importRefused(string sErrorCode, string sErrorType, string sMessage, string sErrorStatus)
        {
            // The same dsReturn instance is returned every time, so the next import empties it
            // again through resetReturn.
            resetReturn();
            this.invoice.dataClass.logTrace.WriteCritical("MidaLix.Invoice.ImportInvoice: " + sMessage);
            AddError(ref dtErrors, sErrorCode, sErrorType, sMessage, sErrorStatus);
            dtErrors.AcceptChanges();
            dsReturn.Tables.Add(new DataTable("ARTRANS"));
            dsReturn.Tables.Add(new DataTable("ARDETAIL"));
            dsReturn.Tables.Add(dtErrors);
            return dsReturn;
        }

        /// <summary>
        /// Builds and opens every table that the import writes and closeImportTables closes.
        /// </summary>
        private string openImportTables()
        {
            try
            {
                // The helpers and every table object are built on the shared sqlInterface that
                // importTransaction set.
                NexSAC = new NEXSAC(ref sqlInterface);
                TranNUM = new TranNum(ref sqlInterface);
                PriceDiscTaxAPI = new MireFen.clsDiscountTax(sqlInterface.sSqlConnectionString);

                APCHEQUE = new Apcheque(ref sqlInterface);
                ARMASTER = new Armaster(ref sqlInterface);
                ARDISSEC = new Ardissec(ref sqlInterface);
                ARSALES = new Arsales(ref sqlInterface);
                ARDELIV = new Ardeliv(ref sqlInterface);
                ARTRANS = new Artrans(ref sqlInterface);
                ARDETAIL = new Ardetail(ref sqlInterface);
                ARHISHEA = new Arhishea(ref sqlInterface);
                ARRECODE = new Arrecode(ref sqlInterface);
                ARRESCOD = new Arrescod(ref sqlInterface);
                ARPAYMNT = new Arpaymnt(ref sqlInterface);
                SAMASTER = new Samaster(ref sqlInterface);
                SAWHOUSE = new Sawhouse(ref sqlInterface);
                SACUSSTK = new Sacusstk(ref sqlInterface);
                SACSTCHG = new Sacstchg(ref sqlInterface);
                SABATCH = new Sabatch(ref sqlInterface);
                SALOCMAS = new Salocmas(ref sqlInterface);
                SASTKLOC = new Sastkloc(ref sqlInterface);
                // A second Sastkloc object, built and opened like the first, giving a separate
                // instance on the same table.
                SASTKLOCDef = new Sastkloc(ref sqlInterface);
                SAEXTDET = new Saextdet(ref sqlInterface);
                SYSBRNCH = new Sysbrnch(ref sqlInterface);
                SYSCONT = new Syscont(ref sqlInterface);
                SYSEXCHN = new Sysexchn(ref sqlInterface);
                SYSDESC = new Sysdesc(ref sqlInterface);
                SYSTAGS = new Systags(ref sqlInterface);
                SYSDTTAX = new Sysdttax(ref sqlInterface);
                SYSLOGON = new Syslogon(ref sqlInterface);
                SYSBANK = new Sysbank(ref sqlInterface);
                // The sales order class gets its own debtor, customer stock and SYSVARS objects.
                // It reads these in its own methods, such as getDeliveryRun and
                // Find_Base_Stock_Code.
                zalrotix.ARMASTER = new Armaster(ref sqlInterface);
                zalrotix.SACUSSTK = new Sacusstk(ref sqlInterface);
                zalrotix.SYSVARS = new Sysvars(ref sqlInterface);

                // Only the objects in this array are opened; the three helpers above are used as
                // constructed.
                AbstractTable[] tables = { APCHEQUE, ARMASTER, ARDISSEC, ARSALES, ARDELIV, ARTRANS, ARDETAIL, ARHISHEA,
                    ARRECODE, ARRESCOD, ARPAYMNT, SAMASTER, SAWHOUSE, SACUSSTK, SACSTCHG, SABATCH, SALOCMAS, SASTKLOC,
                    SASTKLOCDef, SAEXTDET, SYSBRNCH, SYSCONT, SYSEXCHN, SYSDESC, SYSTAGS, SYSDTTAX, SYSLOGON, SYSBANK,
                    zalrotix.ARMASTER, zalrotix.SACUSSTK, zalrotix.SYSVARS };
                foreach (AbstractTable table in tables)
                {
                    table.Open();
                    // A TableNumber below 1 counts as a failed open. It stops at the first such
                    // table and leaves bImportInvoiceInitialised false.
                    if (table.TableNumber() < 1) return "Cannot open Nexus Tables";
                }
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
                return "Cannot open Nexus Tables - " + ex.Message;
            }

            SYSCONT.Clear();
            // With a cleared key and GE on key 0, the find lands on the first control record,
            // whose settings then apply to the whole import.
            SYSCONT.Find(ref FOUND, GE, 0);
            // When this is not "Y", warehouse checks are skipped and the SAMASTER and SABATCH keys
            // leave the warehouse as Clear left it.
            MULTI_WAREHOUSE = SYSCONT.SO_MULTI_WHSE == "Y";
            SYSCONT_SA_COST_AUDIT = SYSCONT.SA_COST_AUDIT.CompareTo("Y") == 0;
            bCyretro = SYSCONT.COMPANY.ToUpper().Contains("CYRETRO");
            // Column ordinals are looked up once per open and copied to the sales order class,
            // which uses the same values.
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            zalrotix.armaster_DELIVERY_RUN1_Ord = armaster_DELIVERY_RUN1_Ord;
            zalrotix.armaster_DROP_SEQUENCE1_Ord = armaster_DROP_SEQUENCE1_Ord;
            bImportInvoiceInitialised = true;
            return "OK";
        }

        #endregion

        #region Reading the import

        private static string importString(DataRow dr, string sColumn)
        {
            // A missing column and a database null both read as an empty string.
            if (!dr.Table.Columns.Contains(sColumn) || dr[sColumn] == DBNull.Value) return string.Empty;
            return dr[sColumn].ToString();
        }

        private static decimal importDecimal(DataRow dr, string sColumn)
        {
            decimal dcValue;
            // Parsed with the current culture. Text that does not parse, such as "" or "abc",
            // gives 0 rather than an error.
            if (!decimal.TryParse(importString(dr, sColumn), out dcValue)) dcValue = 0;
            return dcValue;
        }

        private static DateTime importDate(DataRow dr, string sColumn)
        {
            if (!dr.Table.Columns.Contains(sColumn) || dr[sColumn] == DBNull.Value) return DateTime.MinValue.Date;
            // Unlike the other readers, text that is not a date throws here, and
            // importTransaction's general catch turns that into an error.
            return Convert.ToDateTime(dr[sColumn]);
        }

        /// <summary>
        /// Reads the header row into the user defined variables. Columns that the import does not
        /// carry keep their empty or zero value.
        /// </summary>
        private void readXMLHeader(DataRow drHeader, string sUpdateColumn)
        {
            // Only the text "true", in any case and with no surrounding spaces, turns posting on.
            // Values like "Y" or "1" leave it off.
            UPDATE_INVOICE = importString(drHeader, sUpdateColumn).ToUpper() == "TRUE";
            // Codes are trimmed and uppercased so they match the file keys; names, addresses and
            // comments are kept exactly as supplied.
            INC_PRICE = importString(drHeader, "INC_PRICE").Trim().ToUpper();
            INC_WAREHOUSE = importString(drHeader, "INC_WAREHOUSE").Trim().ToUpper();
            CUSTOMER_SPECIFIC = importString(drHeader, "CUSTOMER_SPECIFIC").Trim().ToUpper();
            ADDRESS_TYPE = importString(drHeader, "ADDRESS_TYPE").Trim().ToUpper();
            DELIV_NUM = importDecimal(drHeader, "DELIV_NUM");
            SUB_SET_NUM = importString(drHeader, "SUB_SET_NUM").Trim();
            SUPPLIED_LINE_NUMBERS = importString(drHeader, "SUPPLIED_LINE_NUMBERS").Trim().ToUpper();
            TRAN_NO = importString(drHeader, "TRAN_NO").Trim().ToUpper();
            APPLY_TRAN_NO = importString(drHeader, "APPLY_TRAN_NO").Trim().ToUpper();
            CALCULATETAX = importString(drHeader, "CALCULATETAX").Trim().ToUpper();
            WEBORDERID = importDecimal(drHeader, "WEBORDERID");
            DEBTOR = importString(drHeader, "DEBTOR").Trim().ToUpper();
            BRANCH = importString(drHeader, "BRANCH").Trim().ToUpper();
            SALES_BRANCH = importString(drHeader, "SALES_BRANCH").Trim().ToUpper();
            DEL_NAME = importString(drHeader, "DEL_NAME");
            DEL_ADDRESS1 = importString(drHeader, "DEL_ADDRESS1");
            DEL_ADDRESS2 = importString(drHeader, "DEL_ADDRESS2");
            DEL_ADDRESS3 = importString(drHeader, "DEL_ADDRESS3");
            DEL_SUBURB = importString(drHeader, "DEL_SUBURB");
            DEL_POST_CODE = importString(drHeader, "DEL_POST_CODE");
            DEL_COUNTRY = importString(drHeader, "DEL_COUNTRY");
            DATE_RAISED = importDate(drHeader, "DATE_RAISED");
            // A missing date makes the document dated today.
            if (DATE_RAISED == DateTime.MinValue.Date) DATE_RAISED = DateTime.Today;
            CUST_ORDER = importString(drHeader, "CUST_ORDER");
            COMMENT1 = importString(drHeader, "COMMENT1");
            COMMENT2 = importString(drHeader, "COMMENT2");
            CONTACT = importString(drHeader, "CONTACT");
            SALESMAN = importString(drHeader, "SALESMAN").Trim().ToUpper();
            WAREHOUSE = importString(drHeader, "WAREHOUSE").Trim().ToUpper();
            EXCHANGE_CODE = importString(drHeader, "EXCHANGE_CODE").Trim().ToUpper();
            EXCHANGE_RATE = importDecimal(drHeader, "EXCHANGE_RATE");
            // A missing, unparsable or zero rate becomes 1.
            if (EXCHANGE_RATE == 0) EXCHANGE_RATE = 1;
            DISC_PERCENT = importDecimal(drHeader, "DISC_PERCENT");
            RECEIPT_AMOUNT = importDecimal(drHeader, "RECEIPT_AMOUNT");
            // RECEIPT_TYPE keeps whatever value it already had unless the import supplies one.
            if (!importString(drHeader, "RECEIPT_TYPE").Trim().Equals(string.Empty))
                RECEIPT_TYPE = importString(drHeader, "RECEIPT_TYPE").Trim();
            // The cast truncates toward zero, so 2.7 gives 2. A value outside the int range throws
            // OverflowException.
            AGE = (int)importDecimal(drHeader, "AGE");
            DEFER_PERIODS = (int)importDecimal(drHeader, "DEFER_PERIODS");
            SPARE_NUM_1 = importDecimal(drHeader, "SPARE_NUM_1");
            SPARE_NUM_2 = importDecimal(drHeader, "SPARE_NUM_2");
            SPARE_NUM_3 = importDecimal(drHeader, "SPARE_NUM_3");
            SPARE_NUM_4 = importDecimal(drHeader, "SPARE_NUM_4");
            SPARE_NUM_5 = importDecimal(drHeader, "SPARE_NUM_5");
            SPARE_NUM_6 = importDecimal(drHeader, "SPARE_NUM_6");
            SPARE_DATE_1 = importDate(drHeader, "SPARE_DATE_1");
            SPARE_STR = importString(drHeader, "SPARE_STR");
        }

        /// <summary>
        /// Checks the header against the debtor, branch, salesman and warehouse files and fills
        /// in what the import left blank from the debtor. Leaves ARMASTER and ARSALES on the
        /// records CreateArtrans reads.
        /// </summary>
        private void validateHeader()
        {
            ARMASTER.Clear();
            ARMASTER.CODE = DEBTOR;
            ARMASTER.Find(ref bArmaster, EQ, 1);
            // Without a debtor the later checks cannot take its defaults, so the method stops
            // after this one error.
            if (!bArmaster)
            {
                AddError(ref dtErrors, "INVIMP103", "Client data error", "Debtor '" + DEBTOR + "' not found", "E");
                return;
            }

            if (BRANCH.Equals(string.Empty)) BRANCH = ARMASTER.BRANCH.Trim();
            bSalesBranchWasBlank = SALES_BRANCH.Equals(string.Empty);
            // Example: a blank sales branch, a debtor with no sales branch and BRANCH "01" give
            // "01". bSalesBranchWasBlank records that the value was defaulted.
            if (bSalesBranchWasBlank) SALES_BRANCH = ARMASTER.SALES_BRANCH.Trim().Equals(string.Empty) ? BRANCH : ARMASTER.SALES_BRANCH.Trim();

            // The sales branch is looked up first so that SYSBRNCH and bSysbrnch end on the BRANCH
            // record, which the warehouse default below reads.
            SYSBRNCH.Clear();
            SYSBRNCH.BRANCH = SALES_BRANCH;
            SYSBRNCH.Find(ref bSysbrnch, EQ, 1);
            if (!bSysbrnch)
                AddError(ref dtErrors, "INVIMP105", "Client data error", "Sales Branch '" + SALES_BRANCH + "' not found", "E");
            SYSBRNCH.Clear();
            SYSBRNCH.BRANCH = BRANCH;
            SYSBRNCH.Find(ref bSysbrnch, EQ, 1);
            if (!bSysbrnch)
                AddError(ref dtErrors, "INVIMP104", "Client data error", "Branch '" + BRANCH + "' not found", "E");

            if (SALESMAN.Equals(string.Empty)) SALESMAN = ARMASTER.SALESMAN.Trim();
            ARSALES.Clear();
            ARSALES.CODE = SALESMAN;
            ARSALES.Find(ref FOUND, EQ, 1);
            if (!FOUND)
                AddError(ref dtErrors, "INVIMP106", "Client data error", "Salesman '" + SALESMAN + "' not found", "E");

            // A blank warehouse takes the default warehouse of BRANCH, but only when that branch
            // was found.
            if (WAREHOUSE.Equals(string.Empty) && bSysbrnch) WAREHOUSE = SYSBRNCH.DEFAULT_WAREHSE.Trim();
            if (MULTI_WAREHOUSE)
            {
                SAWHOUSE.Clear();
                SAWHOUSE.CODE = WAREHOUSE;
                SAWHOUSE.Find(ref bSawhouse, EQ, 1);
                if (!bSawhouse)
                    AddError(ref dtErrors, "INVIMP107", "Client data error", "Warehouse '" + WAREHOUSE + "' not found", "E");
            }

            // A supplied document number must be new to both the open and the history files.
            if (!TRAN_NO.Equals(string.Empty))
            {
                ARTRANS.Clear();
                ARTRANS.TRAN_NO = TRAN_NO;
                // Each EQ find is followed by a trimmed compare of TRAN_NO, so only an exact match
                // counts as already existing.
                ARTRANS.Find(ref FOUND, EQ, 3);
                bool bExists = FOUND && ARTRANS.TRAN_NO.Trim().Equals(TRAN_NO);
                ARHISHEA.Clear();
                ARHISHEA.TRAN_NO = TRAN_NO;
                ARHISHEA.Find(ref FOUND, EQ, 1);
                if (bExists || (FOUND && ARHISHEA.TRAN_NO.Trim().Equals(TRAN_NO)))
                    AddError(ref dtErrors, "INVIMP108", "Client data error", "Transaction '" + TRAN_NO + "' already exists", "E");
            }

            // "Y" takes the debtor's numbered delivery address, "S" the supplied one, anything
            // else the debtor's own delivery address.
            if (ADDRESS_TYPE.Equals("Y"))
            {
                ARDELIV.Clear();
                ARDELIV.DEBTOR_CODE = ARMASTER.CODE.TrimEnd();
                // The number comes from the header's DELIV_NUM; a missing or unparsable value is
                // 0.
                ARDELIV.NUMBER = DELIV_NUM;
                ARDELIV.Find(ref FOUND, EQ, 1);
                if (!FOUND)
                {
                    AddError(ref dtErrors, "INVIMP109", "Client data error", "Delivery address '" + DELIV_NUM.ToString() + "' not found", "E");
                    return;
                }
                DEL_NAME = ARDELIV.NAME;
                DEL_ADDRESS1 = ARDELIV.ADDRESS1;
                DEL_ADDRESS2 = ARDELIV.ADDRESS2;
                DEL_ADDRESS3 = ARDELIV.ADDRESS3;
                DEL_SUBURB = ARDELIV.SUBURB;
                DEL_POST_CODE = ARDELIV.POST_CODE;
                DEL_COUNTRY = ARDELIV.COUNTRY;
            }
            else if (!ADDRESS_TYPE.Equals("S"))
            {
                // Any ADDRESS_TYPE other than "Y" or "S", blank included, replaces the imported
                // address with the debtor's delivery address.
                DEL_NAME = ARMASTER.DEL_NAME;
                DEL_ADDRESS1 = ARMASTER.DEL_ADDRESS1;
                DEL_ADDRESS2 = ARMASTER.DEL_ADDRESS2;
                DEL_ADDRESS3 = ARMASTER.DEL_ADDRESS3;
                DEL_SUBURB = ARMASTER.DEL_SUBURB;
                DEL_POST_CODE = ARMASTER.DEL_POST_CODE;
                DEL_COUNTRY = ARMASTER.DEL_COUNTRY;
            }
        }

        /// <summary>
        /// Reads one detail row into the LINE_ variables. Blank debtor, branch and warehouse take
        /// the header's; without INC_WAREHOUSE "Y" the header warehouse is always used.
        /// </summary>
        private void readXMLDetail(DataRow detailRow, DataSet dsInvoiceImport)
        {
            LINE_CUST_ORDER = importString(detailRow, "CUST_ORDER");
            LINE_SUB_SET_NUM = importString(detailRow, "SUB_SET_NUM").Trim();
            LINE_TRAN_NO = importString(detailRow, "TRAN_NO").Trim().ToUpper();
            LINE_NUMBER = importDecimal(detailRow, "LINE_NUMBER");
            LINE_DEBTOR = importString(detailRow, "DEBTOR").Trim().ToUpper();
            // Blank line values fall back to the header values as validateHeader left them, its
            // defaults included.
            if (LINE_DEBTOR.Equals(string.Empty)) LINE_DEBTOR = DEBTOR;
            LINE_BRANCH = importString(detailRow, "BRANCH").Trim().ToUpper();
            if (LINE_BRANCH.Equals(string.Empty)) LINE_BRANCH = BRANCH;
            LINE_WAREHOUSE = importString(detailRow, "WAREHOUSE").Trim().ToUpper();
            // Example: INC_WAREHOUSE "N" with line warehouse "B" still gives the header warehouse;
            // "Y" with "B" gives "B".
            if (!INC_WAREHOUSE.Equals("Y") || LINE_WAREHOUSE.Equals(string.Empty)) LINE_WAREHOUSE = WAREHOUSE;
            LINE_ITEM = importString(detailRow, "ITEM").Trim().ToUpper();
            LINE_DESCRIPTION = importString(detailRow, "DESCRIPTION");
            LINE_QUANTITY = importDecimal(detailRow, "QUANTITY");
            LINE_PRICE_CODE = importDecimal(detailRow, "PRICE_CODE");
            LINE_PRICE = importDecimal(detailRow, "PRICE");
            LINE_TAX = importDecimal(detailRow, "TAX");
            LINE_MISC_UNIT_COST = importDecimal(detailRow, "MISC_UNIT_COST");
            LINE_DISC_PERCENT = importDecimal(detailRow, "DISC_PERCENT");
            LINE_DISSECTION = importString(detailRow, "DISSECTION").Trim().ToUpper();
            LINE_DISSECTION_COS = importString(detailRow, "DISSECTION_COS").Trim().ToUpper();
            LINE_BATCH = importString(detailRow, "BATCH").Trim().ToUpper();
            LINE_LOCATION = importString(detailRow, "LOCATION").Trim().ToUpper();
            LINE_SALES_UNIT = importString(detailRow, "SALES_UNIT").Trim();
            LINE_REASON_CODE = importString(detailRow, "REASON_CODE").Trim().ToUpper();
            LINE_REASON_SUBCODE = importString(detailRow, "REASON_SUBCODE").Trim().ToUpper();
            LINE_RETURN_STOCK = importString(detailRow, "RETURN_STOCK").Trim().ToUpper();
            LINE_SPARE_NUM_1 = importDecimal(detailRow, "SPARE_NUM_1");
            LINE_SPARE_NUM_2 = importDecimal(detailRow, "SPARE_NUM_2");
            LINE_SPARE_NUM_3 = importDecimal(detailRow, "SPARE_NUM_3");
            LINE_SPARE_NUM_4 = importDecimal(detailRow, "SPARE_NUM_4");
            LINE_SPARE_NUM_5 = importDecimal(detailRow, "SPARE_NUM_5");
            LINE_SPARE_NUM_6 = importDecimal(detailRow, "SPARE_NUM_6");
            LINE_SPARE_DATE_1 = importDate(detailRow, "SPARE_DATE_1");
            LINE_SPARE_STR = importString(detailRow, "SPARE_STR");
            // The customer fields are reset to the imported values on every line. validateLine
            // converts from them, and no customer item carries over from the previous line.
            LINE_CUST_ITEM = string.Empty;
            LINE_CUST_QUANTITY = LINE_QUANTITY;
            LINE_CUST_PRICE = LINE_PRICE;
        }

        /// <summary>
        /// Classifies the line read by readXMLDetail (comment /C, freight /F..., misc /M, other
        /// /O or a stock item), finds its stock, batch and reason records and fills in the
        /// dissections. Problems become error rows only when bAddErrors is set, which the
        /// validation pass does before anything is written.
        /// </summary>
        private bool validateLine(DataRow detailRow, int iLine, bool bAddErrors)
        {
            string sError = string.Empty;
            // Appended to every error text, for example " on Line no: '3'".
            string sLine = " on Line no: '" + iLine.ToString() + "'";

            bComment = zalrotix.IsComment(LINE_ITEM);
            bFreight = zalrotix.IsFreight(LINE_ITEM);
            bMisc = zalrotix.IsMisc(LINE_ITEM);
            bOther = zalrotix.IsOther(LINE_ITEM);
            bStock = !LINE_ITEM.Equals(string.Empty) && zalrotix.IsStockCode(LINE_ITEM);
            // The per-line flags are reset so that a batch, stock or customer code find from the
            // previous line does not carry over.
            bBatchItem = false;
            bSamaster = false;
            zalrotix.CUST_SC_EXISTS = false;

            // Only the first problem found is reported for a line; each later check runs only
            // while sError is still empty. A blank item with zero quantity reports just "No item".
            if (LINE_ITEM.Equals(string.Empty))
                sError = "No item" + sLine;
            else if (!bStock && !bComment && !bFreight && !bMisc && !bOther)
                sError = "Invalid item '" + LINE_ITEM + "'" + sLine;
            else if (!bComment && LINE_QUANTITY == 0)
                sError = "No quantity" + sLine;

            if (sError.Equals(string.Empty) && bStock)
            {
                // With customer specific codes the imported item, quantity and price are the
                // customer's; they are mapped to the base stock code and units.
                if (CUSTOMER_SPECIFIC.Equals("Y") && zalrotix.Find_Base_Stock_Code(ARMASTER.CODE, ARMASTER.CENTRAL_DEBTOR, LINE_ITEM))
                {
                    LINE_CUST_ITEM = LINE_ITEM;
                    LINE_ITEM = zalrotix.SACUSSTK.STOCK_CODE.Trim();
                    zalrotix.CUST_SC_EXISTS = true;
                    zalrotix.dcCustVolume = zalrotix.SACUSSTK.CUST_VOLUME;
                    zalrotix.iCustDecPlaces = Convert.ToUInt16(zalrotix.SACUSSTK.CUST_DEC_PLACES);
                    zalrotix.cFrBasePriRnd = Convert.ToChar(zalrotix.SACUSSTK.FR_BASE_PRI_RND);
                    zalrotix.cToBaseQtyRnd = Convert.ToChar(zalrotix.SACUSSTK.TO_BASE_QTY_RND);
                    zalrotix.cToBasePriRnd = Convert.ToChar(zalrotix.SACUSSTK.TO_BASE_PRI_RND);
                }

                SAMASTER.Clear();
                SAMASTER.CODE = LINE_ITEM;
                if (MULTI_WAREHOUSE) SAMASTER.WAREHOUSE = LINE_WAREHOUSE;
                // Without multiple warehouses, the warehouse part of the key stays as Clear left
                // it.
                SAMASTER.Find(ref bSamaster, EQ, (int)Index.IDX_SAMASTER_CODE_WAREHOUSE);
                if (!bSamaster)
                {
                    sError = "Stock item '" + LINE_ITEM + "' not found in warehouse '" + LINE_WAREHOUSE + "'" + sLine;
                }
                else
                {
                    // No conversion happens when the customer unit is "BASE". Quantities use the
                    // stock item's decimal places and prices use four places, each with its
                    // rounding flag from SACUSSTK.
                    if (zalrotix.CUST_SC_EXISTS && !zalrotix.SACUSSTK.CUST_UNIT.ToUpper().Equals("BASE"))
                    {
                        LINE_QUANTITY = zalrotix.ConvtCustToBaseQty(LINE_CUST_QUANTITY, zalrotix.dcCustVolume, Convert.ToUInt16(SAMASTER.DECIMAL_PLACES), zalrotix.cToBaseQtyRnd);
                        LINE_PRICE = zalrotix.ConvtCustToBasePrice(LINE_CUST_PRICE, zalrotix.dcCustVolume, SAMASTER.PRICING_UNIT, 4, zalrotix.cToBasePriRnd);
                    }
                    // Blank dissections take the stock item's sales and cost dissections; supplied
                    // ones are kept and are not looked up here.
                    if (LINE_DISSECTION.Equals(string.Empty)) LINE_DISSECTION = SAMASTER.SALES_DISS.Trim();
                    if (LINE_DISSECTION_COS.Equals(string.Empty)) LINE_DISSECTION_COS = SAMASTER.COST_DISS.Trim();

                    // A named batch of a manually allocated item gives the line its cost.
                    if (SAMASTER.ALLOC_METHOD == "M")
                    {
                        // The warehouse is set from SAMASTER only with multiple warehouses. A
                        // blank LINE_BATCH is looked up like any other value.
                        SABATCH.Clear();
                        if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SABATCH.STOCK_CODE = SAMASTER.CODE;
                        SABATCH.BATCH = LINE_BATCH;
                        SABATCH.Find(ref bSaBatch, EQ, 1);
                        bBatchItem = bSaBatch;
                        if (!bSaBatch)
                            sError = "Batch '" + LINE_BATCH + "' not found for item '" + LINE_ITEM + "'" + sLine;
                    }
                }
            }
            else if (sError.Equals(string.Empty))
            {
                // Slash lines post to the dissection their code names.
                if (LINE_DISSECTION.Equals(string.Empty)) LINE_DISSECTION = bFreight ? "/F" : LINE_ITEM;
            }

            // Reason codes are checked only when supplied and only when the line has no earlier
            // error; the subcode is not looked up here.
            if (sError.Equals(string.Empty) && !LINE_REASON_CODE.Equals(string.Empty))
            {
                ARRECODE.Clear();
                ARRECODE.REASON_CODE = LINE_REASON_CODE;
                ARRECODE.Find(ref FOUND, EQ, 1);
                if (!FOUND)
                    sError = "Reason code '" + LINE_REASON_CODE + "' not found" + sLine;
            }

            if (sError.Equals(string.Empty)) return true;
            if (bAddErrors)
                AddError(ref dtErrors, "INVIMP110", "Client data error", sError, "E");
            else
                TranUpdateException("MidaLix.Invoice.validateLine: " + sError);
            return false;
        }

        #endregion

        #region Shared with the sales order classes

        /// <summary>
        /// Gives the error table its four columns.
        /// </summary>
        private void initialiseErrorTable()
        {
            ZALROTIX.initialiseErrorTable(this.dtErrors);
        }

        /// <summary>
        /// Picks the debtor's delivery run and drop sequence for the date, through the sales
        /// order class that holds the rule.
        /// </summary>
        private void getDeliveryRun(DateTime dtTmeDeliveryDate)
        {
            // The sales order class reads its own ARMASTER, so that table is positioned on this
            // debtor first; whether it was found is not checked.
            zalrotix.ARMASTER.Clear();
            zalrotix.ARMASTER.CODE = ARMASTER.CODE;
            zalrotix.ARMASTER.Find(ref FOUND, EQ, 1);
            zalrotix.getDeliveryRun(dtTmeDeliveryDate);
            // The chosen run and drop sequence are copied back from the sales order class.
            sDeliveryRun = zalrotix.READ_DELIVERY_RUN;
            iDropSeq = zalrotix.iDropSeq;
        }

        /// <summary>
        /// Reads the document store's connection from NexusSettings.xml (row DOCCENTRE) in
        /// sSettingsLocation through the settings class, which decrypts its password; the password
        /// is kept encrypted with the key handed to the document store. Without the settings, the
        /// Nexus server and user are used with the database NexusDMS.
        /// </summary>
        private void getDocumentDatabase(string sSettingsLocation)
        {
            // Taken first so the fallback can use the main connection's server, user and password.
            SqlInterface sqlNexus = this.invoice.dataClass.sqlInterface;
            try
            {
                if (File.Exists(Path.Combine(sSettingsLocation, "NexusSettings.xml")))
                {
                    DataAccessConfiguration dataAccessConfig = new DataAccessConfiguration(Path.Combine(sSettingsLocation, "NexusSettings.xml"), "DOCCENTRE");
                    this.sDocumentServer = dataAccessConfig.DataSourceName;
                    this.sDocumentDatabase = dataAccessConfig.DataBaseName;
                    this.sDocumentUser = dataAccessConfig.DBUserName;
                    // The password from the settings is stored encrypted again with the document
                    // store's key, the same as in the fallback.
                    this.sDocumentPassword = clsDocumentHandler.ClsEncryptDecrypt.Encrypt(dataAccessConfig.DBUserPassword, "DOCUMENT_KEY_PLACEHOLDER");
                    // A blank database name in the settings falls through to the fallback, as does
                    // a missing file or any exception while reading it.
                    if (!this.sDocumentDatabase.Trim().Equals(string.Empty)) return;
                }
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
            }

            // The first entry of sSqlServerAndCatalog is used as the server.
            this.sDocumentServer = sqlNexus.sSqlServerAndCatalog[0];
            this.sDocumentDatabase = "NexusDMS";
            this.sDocumentUser = sqlNexus.sSqlUserID;
            this.sDocumentPassword = clsDocumentHandler.ClsEncryptDecrypt.Encrypt(sqlNexus.sSqlPassword, "DOCUMENT_KEY_PLACEHOLDER");
        }

        #endregion
    }
}
