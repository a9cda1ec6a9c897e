using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;

using Brarara;




namespace MidaLix
{
    public partial class ZALROTIX
    {
        internal int ReleaseSalesOrder_Internal(string sOrderNumber, string sInvoiceNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal - ORDER NO: " + sOrderNumber.TrimEnd() + " - LogPoint: 50000");

            PASSED_INVOICE_NUMBER = !sInvoiceNumber.Trim().Equals(string.Empty);

            TablesOpened = false;
            dtErrors = dsReturn.Tables["Errors"];
            dtArtrans = dsReturn.Tables["ARTRANS"];
            dtArdetail = dsReturn.Tables["ARDETAIL"];

            if (this.iReleaseOrderInitialised == -1) //= -1 Not called
            {
                this.AddError(ref this.dtErrors, "SOREL200", "Calling application", "ZALROTIX_Release_Initialise method has not been called", "I");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: ZALROTIX_Release_Initialise method has not been called");
                return 0;
            }
            else if (iReleaseOrderInitialised == 0) //= 0 Called but failed validation
            {
                this.AddError(ref this.dtErrors, "SOREL201", "Calling application", "ZALROTIX_Release_Initialise method call failed", "I");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: ZALROTIX_Release_Initialise method call failed");
                return 0;
            }

            SqlDataReader sqlReaderSAEXTDETColumns = null;

            try
            {
                sSQLSelect.Length = 0;
                sSQLSelect.Append("SELECT name FROM SYS.columns where object_id = OBJECT_ID('saextdet')");
                SAEXTDET_COLUMNS = "";
                this.DbCommand.CommandType = CommandType.Text;
                this.DbCommand.CommandText = sSQLSelect.ToString();
                this.DbCommand.Parameters.Clear();
                this.DbCommand.Connection = this.dataClass.sqlInterface.dbConnection;
                this.DbCommand.Transaction = null;

                sqlReaderSAEXTDETColumns = this.DbCommand.ExecuteReader(CommandBehavior.Default);

                if (sqlReaderSAEXTDETColumns.HasRows)
                {
                    while (sqlReaderSAEXTDETColumns.Read())
                    {
                        SAEXTDET_COLUMNS = SAEXTDET_COLUMNS + "[" + sqlReaderSAEXTDETColumns.GetString(0) + "],";
                    }
                }
                sqlReaderSAEXTDETColumns.Close();
                sqlReaderSAEXTDETColumns.Dispose();

                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.ToUpper();
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Replace("[RECNUM],", "");
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Replace("[ROWVERSION],", "");
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Remove(SAEXTDET_COLUMNS.Length - 1);

                SAEXTDET_COPY_COLUMNS_BASE = SAEXTDET_COLUMNS.Replace("[", "EXTS.[");
            }
            catch (Exception exGetColNames)
            {
                if (sqlReaderSAEXTDETColumns != null)
                {
                    sqlReaderSAEXTDETColumns.Close();
                    sqlReaderSAEXTDETColumns.Dispose();
                }
                dataClass.logTrace.WriteException(exGetColNames);
                this.AddError(ref this.dtErrors, "SOREL202", "Client data error", "Error getting SAEXTDET table column names - Ex: " + exGetColNames.Message.ToString(), "E");
                return 0;
            }

            {
                try
                {
                    this.SYSVARS.Open();
                    this.APCHEQUE.Open();
                    this.SYSDEFLT.Open();
                    this.SYSDESC.Open();
                    this.SYSLOGON.Open();
                    this.SYSEXCHN.Open();
                    this.SOHEADER.Open();
                    this.SODETAIL.Open();
                    this.SOBAKORD.Open();
                    this.SAMASTER.Open();
                    this.SAEXTDET.Open();
                    this.SABATCH.Open();
                    this.SASTKLOC.Open();
                    this.SADEPEND.Open();
                    this.SACSTCHG.Open();
                    if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
                    {
                        this.SMCURENT.Open();
                        this.SMHISTRY.Open();
                    }
                    if (SYSCONT_SM_INSTALL)
                    {
                        this.SMWKSHIS.Open();
                        this.SMCUSPRO.Open();
                    }
                    this.ARMASTER.Open();
                    this.ARDISSEC.Open();
                    this.ARTRANS.Open();
                    this.ARDETAIL.Open();
                    this.ARGLINT.Open();
                    this.ARPAYMNT.Open();
                    this.ARHISHEA.Open();
                    this.ARHISDET.Open();
                    this.ARDEBSTK.Open();
                    this.ARSALES.Open();
                    this.SABATEXT.Open();
                    this.SAPRDGRP.Open();
                    this.SATRANS.Open();
                    this.SYSDTTAX.Open();
                    this.SYSTAXT.Open();
                    this.SYSDTTAXCOPIES[0].Open();
                    this.SYSDTTAXCOPIES[1].Open();
                    this.SYSDTTAXCOPIES[2].Open();
                    this.SYSDTTAXCOPIES[3].Open();
                    this.SYSDTTAXCOPIES[4].Open();
                    this.SYSDTTAXCOPIES[5].Open();
                }
                catch (Exception exOpenTables)
                {
                    dataClass.logTrace.WriteException(exOpenTables);
                    this.AddError(ref this.dtErrors, "SOREL003", "System error", "Cannot open Nexus Tables - " + exOpenTables.Message.ToString(), "I");
                    return 0;
                }

                if (SYSVARS.TableNumber() < 1 ||
                    SYSDEFLT.TableNumber() < 1 ||
                    SYSDESC.TableNumber() < 1 ||
                    SYSLOGON.TableNumber() < 1 ||
                    SYSEXCHN.TableNumber() < 1 ||
                    SOHEADER.TableNumber() < 1 ||
                    SODETAIL.TableNumber() < 1 ||
                    SOBAKORD.TableNumber() < 1 ||
                    SAMASTER.TableNumber() < 1 ||
                    SAEXTDET.TableNumber() < 1 ||
                    SABATCH.TableNumber() < 1 ||
                    SASTKLOC.TableNumber() < 1 ||
                    SADEPEND.TableNumber() < 1 ||
                    SACSTCHG.TableNumber() < 1 ||
                    ARMASTER.TableNumber() < 1 ||
                    ARDISSEC.TableNumber() < 1 ||
                    ARTRANS.TableNumber() < 1 ||
                    ARDETAIL.TableNumber() < 1 ||
                    ARGLINT.TableNumber() < 1 ||
                    ARPAYMNT.TableNumber() < 1 ||
                    ARHISHEA.TableNumber() < 1 ||
                    ARHISDET.TableNumber() < 1 ||
                    ARDEBSTK.TableNumber() < 1 ||
                    ARSALES.TableNumber() < 1 ||
                    SABATEXT.TableNumber() < 1 ||
                    SAPRDGRP.TableNumber() < 1 ||
                    SATRANS.TableNumber() < 1 ||
                    SYSDTTAX.TableNumber() < 1 ||
                    SYSTAXT.TableNumber() < 1 ||
                    SYSDTTAXCOPIES[0].TableNumber() < 1 ||
                    SYSDTTAXCOPIES[1].TableNumber() < 1 ||
                    SYSDTTAXCOPIES[2].TableNumber() < 1 ||
                    SYSDTTAXCOPIES[3].TableNumber() < 1 ||
                    SYSDTTAXCOPIES[4].TableNumber() < 1 ||
                    SYSDTTAXCOPIES[5].TableNumber() < 1)
                {
                    this.AddError(ref this.dtErrors, "SOREL204", "System error", "Cannot open Nexus Tables", "I");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot open Nexus Tables");
                    return 0;
                }

                if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
                {
                    if (SMCURENT.TableNumber() < 1 ||
                        SMHISTRY.TableNumber() < 1)
                    {
                        this.AddError(ref this.dtErrors, "SOREL205", "System error", "Cannot open Nexus Tables (CM)", "I");
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot open Nexus Tables (CM)");
                        return 0;
                    }
                }
                if (SYSCONT_SM_INSTALL)
                {
                    if (SMWKSHIS.TableNumber() < 1 ||
                        SMCUSPRO.TableNumber() < 1)
                    {
                        this.AddError(ref this.dtErrors, "SOREL206", "System error", "Cannot open Nexus Tables (SM)", "I");
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot open Nexus Tables (SM)");
                        return 0;
                    }
                }

                TablesOpened = true;

                this.sysexchn_SELL_RATE1_Ord = this.SYSEXCHN.Ordinal("SELL_RATE1");
                this.samaster_PRICE1_Ord = this.SAMASTER.Ordinal("PRICE1");
                this.armaster_TAX_EXEMPTION1_Ord = this.ARMASTER.Ordinal("TAX_EXEMPTION1");
                this.armaster_DELIVERY_RUN1_Ord = this.ARMASTER.Ordinal("DELIVERY_RUN1");
                this.armaster_DROP_SEQUENCE1_Ord = this.ARMASTER.Ordinal("DROP_SEQUENCE1");
                this.artrans_TAX_AMOUNT1_Ord = this.ARTRANS.Ordinal("TAX_AMOUNT1");

                bCyretro = this.SYSCONT.COMPANY.ToUpper().Contains("CYRETRO");

                try
                {
                    PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal - LogPoint: 10000");
                    this.LoadControlFileSettings();
                    this.SetDefaultReleaseSelectionCriteria();

                    if (!FUTURE_PERIOD && !ValidSAAndDRPeriod())
                    {
                        return 0;
                    }

                    // validate order number parameter
                    if (!ValidOrderNumber(ref sOrderNumber))
                    {
                        return 0;
                    }

                    //Check passed invoice number
                    if (PASSED_INVOICE_NUMBER)
                    {
                        if (!ValidInvoiceNumber(ref sInvoiceNumber))
                        {
                            this.UnlockSoheader();
                            return 0;
                        }
                    }

                    this.SetupInvoicesLstTable();

                    // release order
                    ReleaseOneOrder(sOrderNumber, ref sInvoiceNumber);

                    CreateFreightOrFuelLevyCharges();

                    // retrieve results
                    int iResult;
                    if (dtErrors.Rows.Count > 0)
                    {
                        iResult = 0;
                    }
                    else
                    {
                        iResult = 1;
                        dtArtrans.Clear();
                        dtArdetail.Clear();
                        dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", sInvoiceNumber, ref dtArtrans);
                        if (dtArtrans.Rows.Count > 0)
                        {
                            dsReturn.AcceptChanges();
                        }
                        else
                        {
                            this.AddError(ref this.dtErrors, "SOREL900", "Internal Nexus error", "Cannot refind ARTRANS record", "E");
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot refind ARTRANS record");
                            iResult = 0;
                        }
                        if (iResult == 1)
                        {
                            dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", sInvoiceNumber, ref dtArdetail);
                            if (dtArdetail.Rows.Count > 0)
                            {
                                dsReturn.AcceptChanges();
                            }
                            else
                            {
                                this.AddError(ref this.dtErrors, "SOREL900", "Internal Nexus error", "Cannot refind ARDETAIL record(s)", "E");
                                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot refind ARDETAIL record(s)");
                                iResult = 0;
                            }
                        }
                    }

                    if (dtErrors.Rows.Count < 1)
                    {
                        INC_WAREHOUSE = MULTI_WAREHOUSE;
                        checkComponentStock(dsReturn.Tables["ARDETAIL"]);
                    }

                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal - LogPoint: 59999");
                    return iResult;
                }
                catch (RecordUpdateException exRecordUpdate)
                {
                    this.PriceDiscTaxCloseConnection();
                    dataClass.logTrace.WriteException(exRecordUpdate);
                    return 0;
                }
                catch (Exception ex)
                {
                    this.PriceDiscTaxCloseConnection();
                    dataClass.logTrace.WriteException(ex);
                    System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(ex, true);
                    this.AddError(ref this.dtErrors, "SOREL1000", ".Net data error", "Exception: " + ex.Message.ToString().Trim() + " method =" + stackTrace.GetFrame(0).GetMethod().Name + " line no:" + stackTrace.GetFrame(0).GetFileLineNumber(), "I");
                    return 0;
                }
            }
        }

        internal bool ValidInvoiceNumber(ref string sInvoiceNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidInvoiceNumber - LogPoint: 50000");

            sInvoiceNumber = sInvoiceNumber.TrimEnd().ToUpper();

            if (sInvoiceNumber.Length > 10)
            {
                this.AddError(ref this.dtErrors, "SOREL450", "Client data error", "Invoice Number cannot be more than 10 characters in length", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidInvoiceNumber: Invoice Number cannot be more than 10 characters in length");
                return false;
            }

            // Ensure that the invoice number is not already used
            if (FindArtrans(sInvoiceNumber))
            {
                this.AddError(ref this.dtErrors, "SOREL451", "Client data error", "Invoice Number already exists in Nexus", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidInvoiceNumber: Invoice Number already exists in Nexus");
                return false;
            }

            FOUND = ARHISHEA_Exists(sInvoiceNumber);
            if (FOUND)
            {
                this.AddError(ref this.dtErrors, "SOREL452", "Client data error", "Invoice Number already exists in Nexus Invoice History", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidInvoiceNumber: Invoice Number already exists in Nexus Invoice History");
                return false;
            }

            // Create invoice header
            try
            {
                ARTRANS.Clear();
                ARTRANS.Reread();

                ARTRANS.TRAN_NO = sInvoiceNumber;
                ARTRANS.DEBTOR = SOHEADER.DEBTOR;

                ARTRANS.TYPE = "DI";
                ARTRANS.CREATED_IN = "O";
                ARTRANS.DEL_NAME = "********** WARNING **********";
                ARTRANS.DEL_ADDRESS1 = "*** DO NOT EDIT THIS INV. ***";
                ARTRANS.DEL_ADDRESS2 = "*** DO NOT EDIT THIS INV. ***";
                ARTRANS.DEL_ADDRESS3 = "***  WAITING FOR UPDATE   ***";
                ARTRANS.ACTIVE = "Y";
                ARTRANS.Save();
                ARTRANS.Unlock();
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                this.TranUpdateException("ZALROTIX.ValidInvoiceNumber: Ex: " + ex.Message.ToString());
                return false;
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidInvoiceNumber - LogPoint: 59999");
            return true;
        }

        internal string AllocateInvoiceNumber(string sOrderNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateInvoiceNumber - LogPoint: 50000");

            string sAINum = string.Empty;

            if (SYSCONT_SO_INVOICE.Equals("Y"))
            {
                sAINum = sGetNextInvoiceNo(sOrderNumber);
            }
            else
            {
                try
                {
                    if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N"))
                    {
                        sAINum = this.TranNUM.IncBrnchNum("INVOICE_NO", ((bCyretro) ? SOHEADER.SALES_BRANCH : SOHEADER.BRANCH), SOHEADER.SALES_BRANCH, "");
                    }
                    else
                    {
                        sAINum = this.TranNUM.IncSysNum("INVOICE_NO");
                    }
                }
                catch (Exception ex)
                {
                    dataClass.logTrace.WriteException(ex);
                    this.TranUpdateException("ZALROTIX.AllocateInvoiceNumber: Ex: " + ex.Message.ToString());
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateInvoiceNumber - LogPoint: 59999");
            return sAINum;
        }

        internal void CreateArtrans(string sInvoiceNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArtrans - LogPoint: 50000");
            try
            {
                if (FindArtrans(sInvoiceNumber))
                {
                    ARTRANS.Reread();
                }
                else
                {
                    ARTRANS.Clear();
                    ARTRANS.Reread();
                    ARTRANS.TRAN_NO = sInvoiceNumber;
                }

                ARTRANS.DEBTOR = SOHEADER.DEBTOR;
                ARTRANS.CENTRAL_DEBTOR = ARMASTER.CENTRAL_DEBTOR;
                ARTRANS.BRANCH = SOHEADER.BRANCH;
                ARTRANS.SALES_BRANCH = SOHEADER.SALES_BRANCH;
                ARTRANS.CENTRAL_BRANCH = ARMASTER.CENTRAL_BRANCH;
                ARTRANS.TYPE = "DI";
                ARTRANS.CREATED_IN = "O";
                ARTRANS.DEL_NAME = SOHEADER.DEL_NAME;
                ARTRANS.DEL_ADDRESS1 = SOHEADER.DEL_ADDRESS1;
                ARTRANS.DEL_ADDRESS2 = SOHEADER.DEL_ADDRESS2;
                ARTRANS.DEL_ADDRESS3 = SOHEADER.DEL_ADDRESS3;
                ARTRANS.DEL_SUBURB = SOHEADER.DEL_SUBURB;
                ARTRANS.DEL_POST_CODE = SOHEADER.DEL_POST_CODE;
                ARTRANS.DEL_INST1 = SOHEADER.DEL_INST1;
                ARTRANS.DEL_INST2 = SOHEADER.DEL_INST2;
                ARTRANS.DEL_COUNTRY = SOHEADER.DEL_COUNTRY;
                ARTRANS.DATE_RAISED = DateTime.Now.Date;
                ARTRANS.CUST_ORDER = SOHEADER.CUST_ORDER;
                ARTRANS.DEPARTMENT = SOHEADER.DEPARTMENT;
                ARTRANS.TRANS_TYPE = SYSCONT.DR_DIRECT;
                ARTRANS.PRINT_TRANS = SYSCONT.DR_PRINT;
                ARTRANS.SALESMAN = SOHEADER.SALESMAN;
                ARTRANS.JOB_NO = SOHEADER.JOB_NO;
                ARTRANS.COMMISSION = SOHEADER.COMMISSION;
                ARTRANS.STATUS = 1;
                ARTRANS.PRICE_CODE = SOHEADER.PRICE_CODE;
                ARTRANS.TRADING_TERMS = SOHEADER.TRADING_TERMS;
                ARTRANS.NUM_OF_BOXES = SOHEADER.NUM_BOXES;
                ARTRANS.CARRIER_CODE = SOHEADER.CARRIER_CODE;
                ARTRANS.DISC_PERCENT = SOHEADER.DISC_PERCENT;
                ARTRANS.OPERATOR = SOHEADER.OPERATOR;
                ARTRANS.CREATED_BY = SOHEADER.CREATED_BY;
                if (!this.ARTRANS.Ordinal("SUPPLIER_ID").Equals(-1)) ARTRANS[ARTRANS.Ordinal("SUPPLIER_ID")] = SOHEADER[SOHEADER.Ordinal("SUPPLIER_ID")];
                if (!this.ARTRANS.Ordinal("EDI_ORDER").Equals(-1)) ARTRANS[ARTRANS.Ordinal("EDI_ORDER")] = SOHEADER[SOHEADER.Ordinal("EDI_ORDER")];
                ARTRANS.SPARE_NUM_1 = SOHEADER.SPARE_NUM_1;
                ARTRANS.SPARE_NUM_2 = SOHEADER.SPARE_NUM_2;
                ARTRANS.SPARE_NUM_3 = SOHEADER.SPARE_NUM_3;
                ARTRANS.SPARE_NUM_4 = SOHEADER.SPARE_NUM_4;
                ARTRANS.SPARE_NUM_5 = SOHEADER.SPARE_NUM_5;
                ARTRANS.SPARE_NUM_6 = SOHEADER.SPARE_NUM_6;
                ARTRANS.SPARE_DATE_1 = SOHEADER.SPARE_DATE_1;
                ARTRANS.SPARE_STR = SOHEADER.SPARE_STR;
                ARTRANS.WAREHOUSE = SOHEADER.WAREHOUSE;
                ARTRANS.AGE = (FUTURE_PERIOD ? -1 : 0);
                ARTRANS.DEFER_PERIODS = 0;
                ARTRANS.PERIOD_RAISED = SYSCONT.DR_PERIOD;
                ARTRANS.YEAR_RAISED = SYSCONT.DR_FIN_YEAR;

                if (FUTURE_PERIOD)
                    ARTRANS.PERIOD_RAISED = ARTRANS.PERIOD_RAISED + 1;

                if (ARTRANS.PERIOD_RAISED > SYSCONT.PERIODS)
                {
                    ARTRANS.PERIOD_RAISED = 1;
                    ARTRANS.YEAR_RAISED = ARTRANS.YEAR_RAISED + 1;
                }

                if (MOVE_RATE.Equals("Y"))
                {
                    int iExchangeType = (int)this.ARMASTER.EXCHANGE_TYPE;
                    if (iExchangeType >= 1 && iExchangeType <= 5)
                    {
                        ARTRANS.EXCHANGE_CODE = SYSEXCHN.CODE;
                        FIELDINDEX = (iExchangeType - 1) * 3;
                        ARTRANS.INVOICE_RATE = Convert.ToDecimal(this.SYSEXCHN[(this.sysexchn_SELL_RATE1_Ord + Convert.ToInt32(FIELDINDEX))]);
                    }
                    else
                    {
                        ARTRANS.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE;
                        ARTRANS.INVOICE_RATE = SOHEADER.EXCHANGE_RATE;
                    }
                }
                else
                {
                    ARTRANS.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE;
                    ARTRANS.INVOICE_RATE = SOHEADER.EXCHANGE_RATE;
                }
                ARTRANS.CHARGE_TYPE = SOHEADER.CHARGE_TYPE;
                ARTRANS.CHARGE_RATE = SOHEADER.CHARGE_RATE;
                ARTRANS.DELIVERY_RUN = SOHEADER.DELIVERY_RUN;
                ARTRANS.DROP_SEQ = SOHEADER.DROP_SEQ;
                ARTRANS.CALL_ID = SOHEADER.CALL_ID;
                ARTRANS.EXPORT_DEBTOR = SOHEADER.EXPORT_DEBTOR;
                ARTRANS.CON_NOTE_NO = SOHEADER.CON_NOTE_NO;
                ARTRANS.SHIP_DETAILS = SOHEADER.SHIP_DETAILS;
                ARTRANS.CREATED_BY = SOHEADER.CREATED_BY;

                ARTRANS.GROSS = 0;
                ARTRANS.COST = 0;
                ARTRANS.NETT = 0;
                ARTRANS.DISCOUNT = 0;
                ARTRANS.TAX_AMOUNT1 = 0;
                ARTRANS.TAX_AMOUNT2 = 0;
                ARTRANS.TAX_AMOUNT3 = 0;
                ARTRANS.TAX_AMOUNT4 = 0;
                ARTRANS.TAX_AMOUNT5 = 0;
                ARTRANS.TAX_AMOUNT6 = 0;
                ARTRANS.TAX = 0;
                ARTRANS.FREIGHT = 0;
                ARTRANS.FREIGHT_TAX = 0;
                ARTRANS.STATE_AMOUNT = 0;
                ARTRANS.TAX_EXEMPTION1 = SOHEADER.TAX_EXEMPTION1;
                ARTRANS.TAX_EXEMPTION2 = SOHEADER.TAX_EXEMPTION2;
                ARTRANS.TAX_EXEMPTION3 = SOHEADER.TAX_EXEMPTION3;
                ARTRANS.TAX_EXEMPTION4 = SOHEADER.TAX_EXEMPTION4;
                ARTRANS.TAX_EXEMPTION5 = SOHEADER.TAX_EXEMPTION5;
                ARTRANS.TAX_EXEMPTION6 = SOHEADER.TAX_EXEMPTION6;
                ARTRANS.TAX_DEL_STATE = SOHEADER.TAX_DEL_STATE;
                ARTRANS.EDIT_STATUS = 11;
                ARTRANS.ACTIVE = "Y";
                ARTRANS.Save();

                if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL && !StringEx.IsBlank(SOHEADER.CALL_ID))
                {
                    UpdateSmcurent();
                    UpdateSmhistry();
                }
                ARTRANS.Unlock();
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                this.TranUpdateException("ZALROTIX.CreateArtrans: Ex: " + ex.Message.ToString());
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateArtrans - LogPoint: 59999");
        }

        internal void UpdateSmcurent()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmcurent - LogPoint: 50000");
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL && !StringEx.IsBlank(SOHEADER.CALL_ID))
            {
                SMCURENT.Clear();
                SMCURENT.ID = SOHEADER.CALL_ID;
                SMCURENT.Find(ref FOUND, EQ, 1);
                if (FOUND && (SMCURENT.INITIALTYPE.Equals("O") && SMCURENT.REFERENCE.Equals(SOHEADER.ORDER_NO)))
                {
                    SMCURENT.Reread();
                    SMCURENT.REFERENCE = ARTRANS.TRAN_NO;
                    SMCURENT.INITIALTYPE = "I";
                    SMCURENT.Save();
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmcurent - LogPoint: 59999");
        }

        internal void UpdateSmhistry()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmhistry - LogPoint: 50000");
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL && !StringEx.IsBlank(SOHEADER.CALL_ID))
            {
                SMHISTRY.Clear();
                SMHISTRY.ID = SOHEADER.CALL_ID;
                SMHISTRY.Find(ref FOUND, EQ, 1);
                if (FOUND && (SMHISTRY.INITIALTYPE.Equals("O") && SMHISTRY.REFERENCE.Equals(SOHEADER.ORDER_NO)))
                {
                    SMHISTRY.Reread();
                    SMHISTRY.REFERENCE = ARTRANS.TRAN_NO;
                    SMHISTRY.INITIALTYPE = "I";
                    SMHISTRY.Save();
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSmhistry - LogPoint: 59999");
        }

        internal void ResetSodetail()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ResetSodetail - LogPoint: 50000");

            SODETAIL.GROSS = 0;
            SODETAIL.DISCOUNT = 0;
            SODETAIL.TAX = 0;
            SODETAIL.EXTENSION = 0;

            SODETAIL.ORD_QTY = SODETAIL.BO_QTY;
            SODETAIL.QUANTITY = 0;
            SODETAIL.CUST_ORD_QTY = SODETAIL.CUST_ORD_QTY - SODETAIL.CUST_SHIP_QTY;
            SODETAIL.CUST_SHIP_QTY = 0;

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ResetSodetail - LogPoint: 59999");
        }

        internal void BackupSysdttaxRecords()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.BackupSysdttaxRecords - LogPoint: 50000");

            for (int index1 = 1; index1 < 7; index1++)
            {
                SYSDTTAXCOPIES[index1 - 1].Clear();
                SYSDTTAXCOPIES[index1 - 1].TRAN_TYPE = "SO";
                SYSDTTAXCOPIES[index1 - 1].CODE = SODETAIL.ORDER_NO;
                SYSDTTAXCOPIES[index1 - 1].LINE = SODETAIL.LINE_NO;
                SYSDTTAXCOPIES[index1 - 1].TAX_INDEX_NO = index1;
                SYSDTTAXCOPIES[index1 - 1].Find(ref FOUND, EQ, 1);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.BackupSysdttaxRecords - LogPoint: 59999");
        }

        internal void ZeroSysdttax_CL(string sTranType, string sCode, decimal dLine)
        {
            ZeroSysdttax_CL(sTranType, sCode, dLine, true);
        }
    }
}
