/*
 * Posts stock invoice and credit-note lines to sales dissections, the GL interface and
 * customer-product history, and prepares a transaction for printing. The posting helpers share the
 * current ARTRANS, ARDETAIL and ARDISSEC record buffers plus running fields such as dcLocalAmount,
 * so updateDissection must run before updateGLInterface for the same line. PrintInvoice_Initialise
 * loads the report schema, opens every table object and reads control settings. It must succeed
 * before PrintInvoice is called. PrintInvoice validates one transaction, fills the dataset from
 * its header, lines and totals, and chooses a report template. PrintInvoiceCloseTables then
 * releases the tables.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Brarara;
using System.Linq;
using System.Windows.Forms;
using AlroRia;

namespace FennoRel
{
    /// <summary>
    /// This class of the MidaLix is used for raising of Stock Invoices and Credit Notes.
    /// </summary>
    public partial class ZALROTIX
    {
        #region Private Methods

        /// <summary>
        /// Resets the ARMASTER buffer and fills a new debtor from the current ARTRANS header:
        /// central and sales branches, delivery address, price and exchange codes and salesman,
        /// with type "O", a 30 ageing period and hold "N". Nothing is saved here, so the caller
        /// must save the buffer. EDIT_STATUS is set only when RECNUM is 0, meaning the buffer holds
        /// no stored record.
        /// </summary>
        private void createArmaster(string sCode, string sBranch)
        {
            ARMASTER.Clear();
            ARMASTER.Reread();
            ARMASTER.CODE = sCode;
            ARMASTER.BRANCH = sBranch;
            ARMASTER.CENTRAL_DEBTOR = ARTRANS.CENTRAL_DEBTOR;
            ARMASTER.CENTRAL_BRANCH = ARTRANS.CENTRAL_BRANCH;
            ARMASTER.SALES_BRANCH = ARTRANS.SALES_BRANCH;
            ARMASTER.NAME = "Created by " + READ_CREATED_BY;
            ARMASTER.DEL_ADDRESS1 = ARTRANS.DEL_ADDRESS1;
            ARMASTER.DEL_ADDRESS2 = ARTRANS.DEL_ADDRESS2;
            ARMASTER.DEL_ADDRESS3 = ARTRANS.DEL_ADDRESS3;
            ARMASTER.DEL_SUBURB = ARTRANS.DEL_SUBURB;
            ARMASTER.DEL_POST_CODE = ARTRANS.DEL_POST_CODE;
            ARMASTER.DEL_COUNTRY = ARTRANS.DEL_COUNTRY;
            ARMASTER.TYPE = "O";
            ARMASTER.PRICE_CODE = ARTRANS.PRICE_CODE;
            ARMASTER.AGEING_PERIOD = 30;
            ARMASTER.HOLD = "N";
            ARMASTER.EXCHANGE_CODE = ARTRANS.EXCHANGE_CODE;
            ARMASTER.SALESMAN = ARTRANS.SALESMAN;
            if (ARMASTER.RECNUM.Equals(0))
                ARMASTER.EDIT_STATUS = 11;
        }

        /// <summary>
        /// Derives two flags from the ARDISSEC record currently loaded. For example, flag "N" with
        /// code "ABC" gives both false. Flag "Y" with code "****F" gives stock true and master
        /// false. Any fuel levy code gives stock true and master false.
        /// </summary>
        private void setSalesUpdateFlags()
        {
            if
            (
                !(ARDISSEC.SA_ANAL_FLAG.TrimEnd().Equals("N") && !ARDISSEC.CODE.TrimEnd().Equals("****F"))
                ||
                ARDISSEC.CODE.TrimEnd().Equals(sFuelLevyDissection.TrimEnd())
            )
                bUpdateSalesStock = true;
            else
                bUpdateSalesStock = false;

            if
            (
                (!ARDISSEC.SA_ANAL_FLAG.TrimEnd().Equals("N") && !ARDISSEC.CODE.TrimEnd().Equals("****F"))
                &&
                (!ARDISSEC.CODE.TrimEnd().Equals(sFuelLevyDissection.TrimEnd()))
            )
                bUpdateSalesMaster = true;
            else
                bUpdateSalesMaster = false;
        }

        private void updateDissection()
        {
            // Converts the foreign gross to local currency and rounds it. For example, gross 100
            // at invoice rate 0.8 gives 125.
            dcLocalAmount = this.DecimalEx.Round(ARDETAIL.GROSS / ARTRANS.INVOICE_RATE);

            //  Last Local Amount is a balancing amount
            if (!ARTRANS.EXCHANGE_CODE.TrimEnd().Equals("LOC"))
            {
                if (ARDETAIL.LINE_NO.Equals(ARTRANS.DETAIL_LINES))
                {
                    dcLocalAmount = dcLocalTotal- dcDissectionTotal;
                }
                dcDissectionTotal = dcLocalAmount + dcDissectionTotal;
            }

            // Freight and other codes collapse to the shared "****F" and "****O" dissections. A
            // "FUEL LEVY" description is checked last, so it overrides both.
            String sDissection;
            sDissection = ARDETAIL.DISSECTION.TrimEnd();
            if (IsFreight(sDissection)) sDissection = "****F";
            if (IsOther(sDissection)) sDissection = "****O";
            if (ARDETAIL.DESCRIPTION.TrimEnd().Equals("FUEL LEVY"))
                sDissection = sFuelLevyDissection;
            // A blank code posts nothing. dcLocalAmount and the running total have already been
            // updated by this point.
            if (sDissection.TrimEnd().Equals(String.Empty)) return;

            // A missing dissection is only built in the buffer here, so it still has RECNUM 0 and
            // is inserted by the branch below.
            if (!FindArdissec(ARDETAIL.BRANCH, sDissection))
            {
                createDissection(ARDETAIL.BRANCH, sDissection);
            }

            // A new record gets the amounts added to the buffer and is inserted by Save. An
            // existing record is changed in the database by updateArdissecSQL. Future-period
            // postings touch only FUTURE_SALES. Otherwise the amount goes to both MTD and YTD.
            // iSign sets the direction.
            if (ARDISSEC.RECNUM == 0)
            {
                if (FUTURE_PERIOD)
                {
                    ARDISSEC.FUTURE_SALES += dcLocalAmount * iSign;
                }
                else
                {
                    ARDISSEC.MTD_SALES += dcLocalAmount * iSign;
                    ARDISSEC.YTD_SALES += dcLocalAmount * iSign;
                }

                ARDISSEC.Save();
            }
            else
            {
                updateArdissecSQL(ARDETAIL.BRANCH, sDissection, dcLocalAmount * iSign, FUTURE_PERIOD);
            }
        }

        /// <summary>
        /// Writes one ARGLINT row for the current detail line. It uses the debit and credit
        /// accounts of whatever ARDISSEC is loaded and the dcLocalAmount from updateDissection, so
        /// it depends on that call having run first for the same line. AMOUNT holds the local value
        /// without iSign. OS_AMOUNT keeps the foreign gross alongside its rate.
        /// </summary>
        private void updateGLInterface()
        {
            ARGLINT.Clear();
            ARGLINT.Reread();
            ARGLINT.BRANCH = ARDETAIL.BRANCH;
            ARGLINT.DEBTOR = ARDETAIL.DEBTOR;
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;
            ARGLINT.AMOUNT = dcLocalAmount;
            ARGLINT.OS_AMOUNT = ARDETAIL.GROSS;
            ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
            // Invoices post as "DI" and credit notes as "DC", following bInvoice.
            ARGLINT.TYPE = bInvoice ? "DI" : "DC";
            ARGLINT.SOURCE = ARDETAIL.DEBTOR;
            // Descriptions are cut to their first 30 characters. Shorter ones pass unchanged.
            ARGLINT.DESCRIPTION = ARDETAIL.DESCRIPTION.Length > 30 ? ARDETAIL.DESCRIPTION.Substring(0, 30) : ARDETAIL.DESCRIPTION;
            ARGLINT.TRAN_NO = ARDETAIL.TRAN_NO;
            ARGLINT.LINE_NO = ARDETAIL.LINE_NO;
            ARGLINT.DISSECTION = ARDISSEC.CODE;
            // FUTURE_FLAG is set only for future periods and otherwise keeps whatever Clear left.
            if (FUTURE_PERIOD) ARGLINT.FUTURE_FLAG = "T";
            if (ARGLINT.RECNUM.Equals(0)) ARGLINT.EDIT_STATUS = 11;
            ARGLINT.Save();
        }

        /// <summary>
        /// Builds a new dissection in the ARDISSEC buffer without saving it. GL branches and
        /// accounts are copied from the system control defaults only when GL is installed.
        /// Otherwise they keep their cleared values.
        /// </summary>
        private void createDissection(string sBranch, string sDissection)
        {
            ARDISSEC.Clear();
            ARDISSEC.Reread();
            ARDISSEC.BRANCH = sBranch;
            ARDISSEC.CODE = sDissection;
            ARDISSEC.DESCRIPTION = "Created by " + READ_CREATED_BY;
            if (SYSCONT_GL_INSTALL)
            {
                ARDISSEC.DEBIT_BRANCH = SYSCONT_GL_DEBIT_BR;
                ARDISSEC.CREDIT_BRANCH = SYSCONT_GL_CREDIT_BR;
                ARDISSEC.DEBIT_ACCOUNT = SYSCONT.GL_DEBIT;
                ARDISSEC.CREDIT_ACCOUNT = SYSCONT.GL_CREDIT;
            }
            if (ARDISSEC.RECNUM.Equals(0))
                ARDISSEC.EDIT_STATUS = 11;
        }

        /// <summary>
        /// Maintains the customer/stock-code history row for the current line and always returns
        /// "OK", so failures surface only as exceptions. An existing row has its last-purchase
        /// date, quantity and value overwritten, while gross and cost are added to SALES_00 and
        /// COST_00. A missing row is created from SAMASTER, which must already be positioned on the
        /// line's item.
        /// </summary>
        private string updateSmcuspro()
        {
            dataClass.logTrace.WriteInformation(
                "MidaLix.ZALROTIX.updateSmcuspro - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            if (dataClass.ExecuteScalar("SELECT [RECNUM] FROM SMCUSPRO WHERE [CUSTOMER_CODE] = @Param1 AND [STOCK_CODE] = @Param2", ARDETAIL.DEBTOR, ARDETAIL.ITEM) != null)
            {
                // sSQLUpdate is a shared builder, so it is emptied before the statement is
                // rebuilt.
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE SMCUSPRO SET ");
                sSQLUpdate.Append("[DATE_LAST_PURCH] = @DateLastPurch, [QTY_LAST_SOLD] = @QtyLastSold, [VALUE_LAST_SALE] = @ValLastSale, ");
                sSQLUpdate.Append("[SALES_00] = [SALES_00] + @SalesVal, [COST_00] = [COST_00] + @CostVal ");
                sSQLUpdate.Append("WHERE [CUSTOMER_CODE] = @Customer AND [STOCK_CODE] = @StockCode");

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                // DbCommand is shared too, so parameters left from an earlier statement are
                // removed first.
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@DateLastPurch", ARTRANS.DATE_RAISED);
                DbCommand.Parameters.AddWithValue("@QtyLastSold", ARDETAIL.QUANTITY);
                DbCommand.Parameters.AddWithValue("@ValLastSale", ARDETAIL.GROSS);
                DbCommand.Parameters.AddWithValue("@SalesVal", ARDETAIL.GROSS);
                DbCommand.Parameters.AddWithValue("@CostVal", ARDETAIL.COST);
                DbCommand.Parameters.AddWithValue("@Customer", ARDETAIL.DEBTOR);
                DbCommand.Parameters.AddWithValue("@StockCode", ARDETAIL.ITEM);
                // Running on the shared connection and transaction keeps this update inside the
                // same unit of work as the other postings.
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                int iResult = DbCommand.ExecuteNonQuery();

                // At debug levels above 2, the full statement is logged with each parameter value
                // followed by "|", plus the affected-row count.
                if (dataClass.iDebugLevel>2)
                {
                    String sPars = " - Params: ";
                    foreach(System.Data.SqlClient.SqlParameter p in DbCommand.Parameters)
                    {
                        sPars += p.Value?.ToString() + "|";
                    }
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSmcuspro - LogPoint: 10000: " + DbCommand.CommandText + sPars + " Result: " + iResult.ToString());
                }
            }
            else
            {
                SMCUSPRO.Clear();
                SMCUSPRO.Reread();
                SMCUSPRO.STOCK_CODE = SAMASTER.CODE;
                SMCUSPRO.DESCRIPTION = SAMASTER.DESCRIPTION;
                SMCUSPRO.CUSTOMER_CODE = ARDETAIL.DEBTOR;
                SMCUSPRO.DATE_LAST_PURCH = ARTRANS.DATE_RAISED;
                SMCUSPRO.QTY_LAST_SOLD = ARDETAIL.QUANTITY;
                SMCUSPRO.VALUE_LAST_SALE = ARDETAIL.GROSS;
                SMCUSPRO.SALES_00 = ARDETAIL.GROSS;
                SMCUSPRO.COST_00 = ARDETAIL.COST;
                SMCUSPRO.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                SMCUSPRO.PROD_GROUP = SAMASTER.PROD_GROUP;
                SMCUSPRO.BRAND = SAMASTER.BRAND;
                SMCUSPRO.SUBSTITUTE_YN = "Y";
                SMCUSPRO.USER_SORT_SEQ = 900000;
                SMCUSPRO.CREATION_DATE = ARTRANS.DATE_RAISED;
                if (SMCUSPRO.RECNUM.Equals(0))
                    SMCUSPRO.EDIT_STATUS = 11;
                SMCUSPRO.Save();
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSmcuspro - LogPoint: 59999");
            return "OK";
        }


        /// <summary>
        /// Computes the freight add-on for the current line from the debtor's factor and adds it to
        /// dcFreightFactorTotal. Types other than "P" or "F", or a negative factor, leave it at 0.
        /// </summary>
        private string calculateFreightFactor()
        {
            dcFreightFactor = 0.00M;

            if (!ARMASTER.FACTOR_TYPE.Equals("P") && !ARMASTER.FACTOR_TYPE.Equals("F")) return "OK";
            if (ARMASTER.FREIGHT_FACTOR < 0) return "OK";

            if (ARMASTER.FACTOR_TYPE.Equals("P"))
            {
                // Percentage type: the cost is divided by 100 and rounded before being multiplied.
                // For example, cost 250 with factor 4 gives 2.50 × 4 = 10.00. Type "F" adds the
                // factor as a flat amount per line.
                dcFreightFactor = this.DecimalEx.Round((ARDETAIL.COST / 100)) * ARMASTER.FREIGHT_FACTOR;
            }
            else
            {
                dcFreightFactor = ARMASTER.FREIGHT_FACTOR;
            }

            dcFreightFactorTotal += dcFreightFactor;

            return "OK";
        }
        /// <summary>
        /// Reports a transaction number as already used if it exists in the history header, the
        /// history detail or the GL interface. The checks run in that order and stop at the first
        /// hit.
        /// </summary>
        private bool checkForDuplicate(string sInvoiceNumber)
        {
            if (dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARHISHEA WHERE [TRAN_NO] = @Param", sInvoiceNumber) != null) return true;
            if (dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARHISDET WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", sInvoiceNumber) != null) return true;
            if (dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARGLINT WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", sInvoiceNumber) != null) return true;
            return false;
        }

        #endregion

        #region Public Methods - Print Invoice
        
        /// <summary>
        /// Closes the table objects created by PrintInvoice_Initialise, including APCHEQUE, and
        /// then the price/discount/tax connection.
        /// </summary>
        internal void PrintInvoiceCloseTables()
        {
            SYSCONT.Close();
            SYSBRNCH.Close();
            SYSVARS.Close();
            APCHEQUE.Close();
            SYSLOGON.Close();
            SYSDEFLT.Close();
            SYSEXDES.Close();
            SYSDESC.Close();
            SYSEXCHN.Close();
            SYSDTTAX.Close();
            SYSFORMS.Close();
            SYSTAGS.Close();
            SOHEADER.Close();
            SAWHOUSE.Close();
            SAMASTER.Close();
            SACUSSTK.Close();
            SAEXTDET.Close();
            SABATCH.Close();
            ARMASTER.Close();
            ARTRANS.Close();
            ARDETAIL.Close();
            ARSALES.Close();
            ARCARIER.Close();
            PriceDiscTaxCloseConnection();
        }
        
        /// <summary>
        /// Returns "OK" on success, otherwise an error message. Any exception inside the try block
        /// is logged and returned as a message instead of being thrown.
        /// </summary>
        public string PrintInvoice_Initialise(string sXMLFilePath, string sSchemaPath, ref System.Data.DataSet dsStockInvoice)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice_Initialise - LogPoint: 50000");
            
            try
            {
                TablesOpened = false;
                // An empty schema path falls back to the XML file path as the folder holding
                // SAINVRPT.xsd.
                if (sSchemaPath.Equals(string.Empty))
                    sXMLSchemaPath = sXMLFilePath;
                else
                    sXMLSchemaPath = sSchemaPath;
                // The dataset is cleared before the schema is read. If no tables come back, the
                // schema is treated as failed to load.
                dsStockInvoice.Clear();
                dsStockInvoice.ReadXmlSchema(sXMLSchemaPath + "\\SAINVRPT.xsd");
                
                if (dsStockInvoice.Tables.Count == 0)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice_Initialise: Error loading Schema File (Sainvrpt.xsd)");
                    return "Error loading Schema File (Sainvrpt.xsd)";
                }

                // Every table object shares dataClass.sqlInterface, so all reads use the same
                // connection.
                SYSCONT = new Syscont(ref dataClass.sqlInterface);
                SYSBRNCH = new Sysbrnch(ref dataClass.sqlInterface);
                SYSVARS = new Sysvars(ref dataClass.sqlInterface);
                SYSLOGON = new Syslogon(ref dataClass.sqlInterface);
                SYSDEFLT = new Sysdeflt(ref dataClass.sqlInterface);
                SYSEXDES = new Sysexdes(ref dataClass.sqlInterface);
                SYSDESC = new Sysdesc(ref dataClass.sqlInterface);
                SYSEXCHN = new Sysexchn(ref dataClass.sqlInterface);
                SYSDTTAX = new Sysdttax(ref dataClass.sqlInterface);
                SYSFORMS = new Sysforms(ref dataClass.sqlInterface);
                SYSTAGS = new Systags(ref dataClass.sqlInterface);
                SOHEADER = new Soheader(ref dataClass.sqlInterface);
                SAWHOUSE = new Sawhouse(ref dataClass.sqlInterface);
                SAMASTER = new Samaster(ref dataClass.sqlInterface);
                SACUSSTK = new Sacusstk(ref dataClass.sqlInterface);
                SAEXTDET = new Saextdet(ref dataClass.sqlInterface);
                SABATCH = new Sabatch(ref dataClass.sqlInterface);
                ARMASTER = new Armaster(ref dataClass.sqlInterface);
                ARTRANS = new Artrans(ref dataClass.sqlInterface);
                ARDETAIL = new Ardetail(ref dataClass.sqlInterface);
                ARSALES = new Arsales(ref dataClass.sqlInterface);
                ARCARIER = new Arcarier(ref dataClass.sqlInterface);
                APCHEQUE = new Apcheque(ref dataClass.sqlInterface);

                SYSCONT.Open();
                SYSBRNCH.Open();
                SYSVARS.Open();
                APCHEQUE.Open();
                SYSLOGON.Open();
                SYSDEFLT.Open();
                SYSEXDES.Open();
                SYSDESC.Open();
                SYSEXCHN.Open();
                SYSDTTAX.Open();
                SYSFORMS.Open();
                SYSTAGS.Open();
                SOHEADER.Open();
                SAWHOUSE.Open();
                SAMASTER.Open();
                SACUSSTK.Open();
                SAEXTDET.Open();
                SABATCH.Open();
                ARMASTER.Open();
                ARTRANS.Open();
                ARDETAIL.Open();
                ARSALES.Open();
                ARCARIER.Open();

                // A TableNumber below 1 on any checked table aborts setup. APCHEQUE is opened but
                // not part of this check.
                if (SYSCONT.TableNumber() < 1
                    || SYSBRNCH.TableNumber() < 1
                    || SYSVARS.TableNumber() < 1
                    || SYSLOGON.TableNumber() < 1
                    || SYSDEFLT.TableNumber() < 1
                    || SYSEXDES.TableNumber() < 1
                    || SYSDESC.TableNumber() < 1
                    || SYSEXCHN.TableNumber() < 1
                    || SYSDTTAX.TableNumber() < 1
                    || SYSFORMS.TableNumber() < 1
                    || SYSTAGS.TableNumber() < 1
                    || SOHEADER.TableNumber() < 1
                    || SAWHOUSE.TableNumber() < 1
                    || SAMASTER.TableNumber() < 1
                    || SACUSSTK.TableNumber() < 1
                    || SAEXTDET.TableNumber() < 1
                    || SABATCH.TableNumber() < 1
                    || ARMASTER.TableNumber() < 1
                    || ARTRANS.TableNumber() < 1
                    || ARDETAIL.TableNumber() < 1
                    || ARSALES.TableNumber() < 1
                    || ARCARIER.TableNumber() < 1
                    )
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice_Initialise: Error opening Nexus Tables");
                    return "Error opening Nexus Tables";
                }
                // TablesOpened becomes true only after every checked table has opened.
                TablesOpened = true;

                // Column ordinals are looked up once here, after the tables are open, for later
                // ordinal-based access.
                syscont_PERIOD_NAME_1_Ord = SYSCONT.Ordinal("PERIOD_NAME_1");
                samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
                armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
                armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
                armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
                artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

                SYSCONT.Clear();
                // Clear followed by Find GT on key 0 positions SYSCONT on its first record. The
                // settings read below come from that record.
                SYSCONT.Find(ref FOUND, GT, 0);
                if (!FOUND)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice_Initialise: No records found in SYSCONT.");
                    return "No records found in SYSCONT.";
                }

            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                return "MidaLix.ZALROTIX.PrintInvoice_Initialise: Ex:" + ex.Message;
            }

            LoadControlFileSettings();

            // A price rounding value that does not parse as an integer defaults to 4.
            if (!int.TryParse(SYSCONT.SA_PRICE_ROUND, out SYSCONT_SA_PRICE_ROUND)) SYSCONT_SA_PRICE_ROUND = 4;
            SYSCONT_SO_INSTALL = SYSCONT.SO_INSTALL.Equals("Y");

            // Customer pricing on transactions is on only when the DR_CUST_PRICE_DEF variable
            // exists and its trimmed value is "T".
            if (!FindSysvars("DR_CUST_PRICE_DEF")) 
                bTransCustPrice = false;
            else bTransCustPrice = SYSVARS.VALUE.Trim().Equals("T");

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice_Initialise - LogPoint: 59999");
            return "OK";
        }
        
        /// <summary>
        /// Passes an empty template, so the template is resolved from debtor tags and form
        /// settings.
        /// </summary>
        public string PrintInvoice(string sTransactionNumber, ref System.Data.DataSet dsStockInvoice)
        {
            return PrintInvoice(sTransactionNumber, ref dsStockInvoice, string.Empty);
        }

        public string PrintInvoice(string sTransactionNumber, ref System.Data.DataSet dsStockInvoice, String sTemplate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice - INVOICE NO: " + sTransactionNumber.TrimEnd() + " - LogPoint: 50000");

            String sError;
            if (!FindArtrans(sTransactionNumber))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: Transaction not found");
                return "Transaction not found";
            }
            if (!"DI|DC".Contains(ARTRANS.TYPE))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: Not a valid transaction type");
                return "Not a valid transaction type";
            }
            if (!"S|O".Contains(ARTRANS.CREATED_IN))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: This is not a stock Invoice/Credit");
                return "This is not a stock Invoice/Credit";
            }
            bInvoice = ARTRANS.TYPE.Equals("DI");

            if (ARTRANS.ACTIVE.Equals("Y"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: This transaction is active");
                return "This transaction is active";
            }
            if (dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] = 1", sTransactionNumber) == null)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: No detail lines found");
                return "No detail lines found";
            }

            sError = string.Empty;

            try
            {
                // The price/discount/tax API is built on the same connection string and loaded
                // with the debtor and the transaction's tax header before any line is processed.
                PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
                Systaxsf = new Systaxsf(ref PriceDiscTaxAPI, ref dataClass.sqlInterface);
                Systaxsf.Initialise();
                PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);
                PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

                bool bHeaderUpdated = false;
                ARDETAIL.Clear();
                ARDETAIL.TRAN_NO = sTransactionNumber;
                ARDETAIL.LINE_NO = 0.00M;

                while (true)
                {

                    ARDETAIL.Find(ref FOUND, GT, 1);
                    if (!FOUND) break;
                    if (!ARDETAIL.TRAN_NO.TrimEnd().Equals(sTransactionNumber.TrimEnd())) break;

                    // The header is written once, when the first line is reached.
                    if (!bHeaderUpdated)
                    {
                        try
                        {
                            sError = updateTransactionHeader(dsStockInvoice);
                        }
                        catch (Exception ex)
                        {
                            dataClass.logTrace.WriteException(ex);
                            return "MidaLix.ZALROTIX.PrintInvoice: updateTransactionHeader Ex: " + ex.Message.ToString();
                        }
                        if (!sError.Equals("OK"))
                        {
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: " + sError);
                            return sError;
                        }
                        bHeaderUpdated = true;
                    }

                    // Line types "C" and "E" are left out of the dataset unless L_PRINT is "Y".
                    if 
                    (
                            (
                                ARDETAIL.L_TYPE.TrimEnd().Equals("C")
                                || ARDETAIL.L_TYPE.TrimEnd().Equals("E")
                            )
                        &&
                            (
                                !ARDETAIL.L_PRINT.TrimEnd().Equals("Y")
                            )
                    )
                    {
                        continue;
                    }

                    try
                    {
                        sError = updateTransactionDetails(dsStockInvoice);
                    }
                    catch (Exception ex)
                    {
                        dataClass.logTrace.WriteException(ex);
                        return "MidaLix.ZALROTIX.PrintInvoice: updateTransactionDetails Ex: " + ex.Message.ToString();
                    }
                    if (!sError.Equals("OK"))
                    {
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: " + sError);
                        return sError;
                    }
                }

                try
                {
                    sError = updateTransactionTotals(dsStockInvoice);
                }
                catch (Exception ex)
                {
                    dataClass.logTrace.WriteException(ex);
                    return "MidaLix.ZALROTIX.PrintInvoice: updateTransactionTotals Ex: " + ex.Message.ToString();
                }
                if (!sError.Equals("OK"))
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: " + sError);
                    return sError;
                }

                // A status below 2 is raised to 2 directly in the database. A failure here is
                // logged and passed to TranUpdateException but does not stop the print.
                if (ARTRANS.STATUS < 2)
                {
                    try
                    {
                        SYSVARS.Clear();
                        SYSVARS.Reread();
                        dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [STATUS] = 2 WHERE [TRAN_NO] = @Param", ARTRANS.TRAN_NO);
                        SYSVARS.Unlock();
                    }
                    catch (Exception ex)
                    {
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("MidaLix.ZALROTIX.PrintInvoice: Ex: " + ex.Message.ToString());
                    }
                }

                // The data tables are reloaded after the status update, so they reflect the stored
                // rows.
                dtArtrans.Clear();
                dtArdetail.Clear();
                dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArtrans);
                dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArdetail);

                // Template choice: an explicit sTemplate wins. Otherwise the debtor's "EBSINVOICE"
                // tag in SYSTAGS is used. Otherwise the SAINVRPT form entry from SYSFORMS is used.
                // Otherwise the default is "SAINVRPT".
                if (sTemplate.Trim().Equals(string.Empty))
                {
                    SYSTAGS.Clear();
                    SYSTAGS.TAG_TYPE = "ARMASTER";
                    SYSTAGS.TAG_OWNER1 = ARTRANS.DEBTOR.TrimEnd();
                    SYSTAGS.TAG_OWNER2 = string.Empty;
                    SYSTAGS.TAG_CODE = "EBSINVOICE";
                    SYSTAGS.Find(ref FOUND, GE, 1);

                    // Find GE can land on a later record, so every key field is compared before
                    // the tag value is trusted.
                    if (FOUND
                            && SYSTAGS.TAG_CODE.TrimEnd().Equals("EBSINVOICE")
                            && SYSTAGS.TAG_OWNER1.TrimEnd().Equals(ARTRANS.DEBTOR.TrimEnd())
                            && SYSTAGS.TAG_TYPE.TrimEnd().Equals("ARMASTER"))
                        SInvoiceTemplate = SYSTAGS.TAG_VALUE.TrimEnd();
                    else
                    {
                        string sBranchCode = "WEBIMPORT";
                        string sLocalUser = "";
                        string sPrimaryAdmin = "";
                        string sGroupAdmin = "";
                        // GetGroupAdminSetting may replace the "WEBIMPORT" default with the user
                        // whose form entry is looked up.
                        GetGroupAdminSetting(ref sBranchCode, ref sLocalUser, ref sPrimaryAdmin, ref sGroupAdmin);

                        SYSFORMS.Clear();
                        SYSFORMS.BRANCH = string.Empty;
                        SYSFORMS.USER = sBranchCode;
                        SYSFORMS.PROGRAM = "SAINVRPT";
                        SYSFORMS.SEQUENCE = 0.00M;
                        SYSFORMS.Find(ref FOUND, EQ, 1);

                        // The primary admin's entry is tried only when no entry was found, group
                        // admin is "Y", local user is "N", and a primary admin is set that differs
                        // from the branch code.
                        if (!FOUND && sGroupAdmin.CompareTo("Y") == 0 && sLocalUser.CompareTo("N") == 0 && sPrimaryAdmin.CompareTo("") != 0 && (sBranchCode.TrimEnd().CompareTo(sPrimaryAdmin) != 0))
                        {
                            SYSFORMS.Clear();
                            SYSFORMS.BRANCH = string.Empty;
                            SYSFORMS.USER = sPrimaryAdmin;
                            SYSFORMS.PROGRAM = "SAINVRPT";
                            SYSFORMS.SEQUENCE = 0.00M;
                            SYSFORMS.Find(ref FOUND, EQ, 1);
                        }
                        if (FOUND) SInvoiceTemplate = SYSFORMS.TEMPLATE.TrimEnd();
                        else SInvoiceTemplate = "SAINVRPT";
                    }
                }
                else SInvoiceTemplate = sTemplate.Trim();

                // The name is lower-cased with ".frx" appended. For example, a tag value "MyInv"
                // becomes "myinv.frx", and a blank name becomes "sainvrpt.frx".
                if (SInvoiceTemplate.Trim().Equals(string.Empty))
                    SInvoiceTemplate = "sainvrpt.frx";
                else
                    SInvoiceTemplate = SInvoiceTemplate.ToLower() + ".frx";

                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice - LogPoint: 59999");
                // At this point sError holds the "OK" returned by the totals step.
                return sError;
            }
            catch (Exception ex)
            {
                // An exception after the API setup closes the price/tax connection and logs the
                // error. The method then returns an empty string rather than "OK".
                PriceDiscTaxCloseConnection();
                dataClass.logTrace.WriteException(ex);
            }
            return "";
        }

        #endregion

    }
}
