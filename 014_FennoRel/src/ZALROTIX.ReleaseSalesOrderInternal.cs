using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using MireFen;
using AlroRia;
using BridaRex;
using SYCLDMOD;
using Brarara;
using clsDocumentHandler;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        internal int ReleaseSalesOrder_Internal(string sOrderNumber, string sInvoiceNumber, DateTime dtLogonDate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal - ORDER NO: " + sOrderNumber.TrimEnd() + " - LogPoint: 50000");

            // SETUP SYSCALENDAR
            sysCalendarModule = new SYCLDMOD.SYCLDMOD(READ_OPERATOR, dtLogonDate.Date, dataClass.sqlInterface.dbConnection);
            sysCalendarModule.CLNDR_INITIALISE("MidaLix", "", sysCalendarModule.GetSaModuleCode(), "");

            PASSED_INVOICE_NUMBER = !sInvoiceNumber.Trim().Equals(string.Empty);

            TablesOpened = false;

            dtErrors = dsReturn.Tables["Errors"];
            dtArtrans = dsReturn.Tables["ARTRANS"];
            dtArdetail = dsReturn.Tables["ARDETAIL"];

            if (iReleaseOrderInitialised == -1)
            {
                AddError(ref dtErrors, "SOREL200", "Calling application", "ZALROTIX_Release_Initialise method has not been called", "I");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: ZALROTIX_Release_Initialise method has not been called");
                return 0;
            }
            else if (iReleaseOrderInitialised == 0)
            {
                AddError(ref dtErrors, "SOREL201", "Calling application", "ZALROTIX_Release_Initialise method call failed", "I");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: ZALROTIX_Release_Initialise method call failed");
                return 0;
            }

            #region "GET EXTRA COLUMNS/FIELD(S)"

            SqlDataReader MRHelpReader = null;
            try
            {
                // Get extra column/field names i.e. do not exist in Nexus, SAEXTDET table
                sSQLSelect.Length = 0;
                sSQLSelect.Append("SELECT name FROM SYS.columns where object_id = OBJECT_ID('saextdet')");
                SAEXTDET_COLUMNS = "";
                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLSelect.ToString();
                DbCommand.Parameters.Clear();
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = null;
                // store in the very few columns/fields extension copy columns string
                MRHelpReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                if (MRHelpReader.HasRows)
                {
                    while (MRHelpReader.Read())
                    {
                        SAEXTDET_COLUMNS = SAEXTDET_COLUMNS + "[" + MRHelpReader.GetString(0) + "],";
                    }
                }
                MRHelpReader.Close();
                MRHelpReader.Dispose();
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.ToUpper();
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Replace("[RECNUM],", "");
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Replace("[ROWVERSION],", "");
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Remove(SAEXTDET_COLUMNS.Length - 1);
                //Used to copy the extra columns...
                SAEXTDET_COPY_COLUMNS_BASE = SAEXTDET_COLUMNS.Replace("[", "EXTS.[");
            }
            catch (Exception ex)
            {
                if (MRHelpReader != null)
                {
                    MRHelpReader.Close();
                    MRHelpReader.Dispose();
                }
                dataClass.logTrace.WriteException(ex);
                AddError(ref dtErrors, "SOREL202", "Client data error", "Error getting SAEXTDET table column names - Ex: " + ex.Message.ToString(), "E");
                return 0;
            }

            #endregion "GET EXTRA COLUMNS/FIELD(S)"

            #region "OPEN A/R & A/P TABLES"

            try
            {
                // A/P TABLES
                SYSVARS.Open();
                APCHEQUE.Open();
                SYSDEFLT.Open();
                SYSDESC.Open();
                SYSLOGON.Open();
                SYSEXCHN.Open();

                SOHEADER.Open();
                SODETAIL.Open();

                SOBAKORD.Open();

                SAMASTER.Open();

                SAEXTDET.Open();

                SABATCH.Open();
                SASTKLOC.Open();
                SADEPEND.Open();
                SACSTCHG.Open();

                if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
                {
                    SMCURENT.Open();
                    SMHISTRY.Open();
                }

                if (SYSCONT_SM_INSTALL)
                {
                    SMWKSHIS.Open();
                    SMCUSPRO.Open();
                }

                // A/R TABLES
                ARMASTER.Open();

                ARDISSEC.Open();

                ARTRANS.Open();

                ARDETAIL.Open();

                ARGLINT.Open();
                ARPAYMNT.Open();

                ARHISHEA.Open();

                ARHISDET.Open();

                ARDEBSTK.Open();

                ARSALES.Open();

                SABATEXT.Open();
                SAPRDGRP.Open();
                SATRANS.Open();

                SYSDTTAX.Open();
                SYSTAXT.Open();
                SYSDTTAXCOPIES[0].Open();
                SYSDTTAXCOPIES[1].Open();
                SYSDTTAXCOPIES[2].Open();
                SYSDTTAXCOPIES[3].Open();
                SYSDTTAXCOPIES[4].Open();
                SYSDTTAXCOPIES[5].Open();
            }
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                AddError(ref dtErrors, "SOREL203", "System error", "Cannot open Nexus Tables - " + Ex.Message.ToString(), "I");
                return 0;
            }

            if (SYSVARS.TableNumber() < 1 || SYSDEFLT.TableNumber() < 1 || SYSDESC.TableNumber() < 1 ||
                SYSLOGON.TableNumber() < 1 || SYSEXCHN.TableNumber() < 1 ||
                SOHEADER.TableNumber() < 1 || SODETAIL.TableNumber() < 1 ||
                SOBAKORD.TableNumber() < 1 || SAMASTER.TableNumber() < 1 || SAEXTDET.TableNumber() < 1 ||
                SABATCH.TableNumber() < 1 || SASTKLOC.TableNumber() < 1 ||
                SADEPEND.TableNumber() < 1 || SACSTCHG.TableNumber() < 1 || ARMASTER.TableNumber() < 1 ||
                ARDISSEC.TableNumber() < 1 || ARTRANS.TableNumber() < 1 || ARDETAIL.TableNumber() < 1 ||
                ARGLINT.TableNumber() < 1 || ARPAYMNT.TableNumber() < 1 || ARHISHEA.TableNumber() < 1 ||
                ARHISDET.TableNumber() < 1 || ARDEBSTK.TableNumber() < 1 ||
                ARSALES.TableNumber() < 1 || SABATEXT.TableNumber() < 1 ||
                SAPRDGRP.TableNumber() < 1 || SATRANS.TableNumber() < 1 || SYSDTTAX.TableNumber() < 1 ||
                SYSTAXT.TableNumber() < 1 || SYSDTTAXCOPIES[0].TableNumber() < 1 ||
                SYSDTTAXCOPIES[1].TableNumber() < 1 || SYSDTTAXCOPIES[2].TableNumber() < 1 ||
                SYSDTTAXCOPIES[3].TableNumber() < 1 || SYSDTTAXCOPIES[4].TableNumber() < 1 ||
                SYSDTTAXCOPIES[5].TableNumber() < 1)
            {
                AddError(ref dtErrors, "SOREL204", "System error", "Cannot open Nexus Tables", "I");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot open Nexus Tables");
                return 0;
            }

            // CM/SM TABLE SETUP
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
            {
                if (SMCURENT.TableNumber() < 1 || SMHISTRY.TableNumber() < 1)
                {
                    AddError(ref dtErrors, "SOREL205", "System error", "Cannot open Nexus Tables (CM)", "I");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot open Nexus Tables (CM)");
                    return 0;
                }
            }

            if (SYSCONT_SM_INSTALL)
            {
                if (SMWKSHIS.TableNumber() < 1 || SMCUSPRO.TableNumber() < 1)
                {
                    AddError(ref dtErrors, "SOREL206", "System error", "Cannot open Nexus Tables (SM)", "I");
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot open Nexus Tables (SM)");
                    return 0;
                }
            }

            #endregion "OPEN A/R & A/P TABLES"

            TablesOpened = true;

            sysexchn_SELL_RATE1_Ord = SYSEXCHN.Ordinal("SELL_RATE1");
            samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
            armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

            // SPECIAL COMPANY HANDLING
            bCyretro = SYSCONT.COMPANY.ToUpper().Contains("CYRETRO");
            try
            {
                #region "SETUP GLOBALS"

                // Setup DiscountTax module
                PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal - LogPoint: 10000");
                LoadControlFileSettings();
                SetDefaultReleaseSelectionCriteria();

                if (!sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    if (!FUTURE_PERIOD && !ValidSAAndDRPeriod()) return 0;
                }

                #endregion "SETUP GLOBALS"

                #region "VALIDATION SECTION"

                //order no
                if (!ValidOrderNumber(ref sOrderNumber))
                {
                    return 0;
                }

                //invoice no
                if (PASSED_INVOICE_NUMBER)
                {
                    if (!ValidInvoiceNumber(ref sInvoiceNumber))
                    {
                        UnlockSoheader();
                        return 0;
                    }
                }

                #endregion "VALIDATION SECTION"

                #region "RELEASE SALES ORDER"

                // SETUP TEMP TABLES
                SetupInvoicesLstTable();

                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) || !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber()))
                    {
                        AddError(ref dtErrors, "SOREL207", "Client data error", "SYCLDMOD Could not find stored procedures for SA and AR. " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                        UnlockSoheader();
                        return 0;
                    }
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;
                    while (true)
                    {
                        int iSetPeriodResult = sysCalendarModule.CLNDR_SET_DR_SA_DATE_PERIOD(true, dtLogonDate.Date);
                        if (iSetPeriodResult > 0 && iSetPeriodResult != sysCalendarModule.GetCalendarErrorDateCode())
                        {
                            AddError(ref dtErrors, "SOREL208", "Client data error", "SYCLDMOD Error setting date & period for AR and SA module - " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                            UnlockSoheader();
                            return 0;
                        }

                        // SET GLOBAL DR FUTURE FLAG SO THAT WE ONLY PROCESSED RELEASED IN THE FUTURE PERIODS
                        FUTURE_PERIOD = sysCalendarModule.CLNDR_DR_FUT;
                        if (sysCalendarModule.CLNDR_DR_FUT) sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                        if (sysCalendarModule.CLNDR_SA_FUT) sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());
                        if (!sysCalendarModule.CLNDR_DR_FUT)
                        {
                            int clrecord = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                            bool delayeop = sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(clrecord);
                            if (delayeop)
                            {
                                AddError(ref dtErrors, "SOREL209", "Client data error", "SYCLDMOD Error creating delay EOP record for AR module - " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                                UnlockSoheader();
                                return 0;
                            }
                            if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED()) continue;
                        }
                        if (sysCalendarModule.CLNDR_SA_FUT) break;
                        int sl_record = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(), sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                        bool delayeop2 = sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(sl_record);
                        if (delayeop2)
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode());
                            AddError(ref dtErrors, "SOREL210", "Client data error", "SYCLDMOD Error creating delay EOP record for SA module - " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                            UnlockSoheader();
                            return 0;
                        }
                        if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED()) break;
                        else sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode());
                    }



                }

                ReleaseOneOrder(sOrderNumber, ref sInvoiceNumber, dtLogonDate);

                CreateFreightOrFuelLevyCharges();

                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                    sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
                }

                int iRetVAL;
                if (dtErrors.Rows.Count > 0)
                {
                    iRetVAL = 0;
                }
                else
                {
                    iRetVAL = 1;
                    dtArtrans.Clear();
                    dtArdetail.Clear();

                    dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", sInvoiceNumber, ref dtArtrans);

                    if (dtArtrans.Rows.Count > 0)
                    {
                        dsReturn.AcceptChanges();
                    }
                    else
                    {
                        AddError(ref dtErrors, "SOREL900", "Internal Nexus error", "Cannot refind ARTRANS record", "E");
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot refind ARTRANS record");
                        iRetVAL = 0;
                    }

                    if (iRetVAL == 1)
                    {
                        dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", sInvoiceNumber, ref dtArdetail);

                        if (dtArdetail.Rows.Count > 0)
                        {
                            dsReturn.AcceptChanges();
                        }
                        else
                        {
                            AddError(ref dtErrors, "SOREL900", "Internal Nexus error", "Cannot refind ARDETAIL record(s)", "E");
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal: Cannot refind ARDETAIL record(s)");
                            iRetVAL = 0;
                        }
                    }
                }

                // STOCK CHECK
                // FOR PHYSICAL COMPONENT STOCK CHECK/UPDATE
                // ******IMPORTANT****** DATASET TABLES CANNOT BE EMPTY WHEN CALLING THIS METHOD
                // 1. EMPTY DATASET WILL CAUSE STOCK CHECK TO FIAL SILENTLY
                // 2. ARDETAIL AND ARTRANS CONTAIN THE RELAVENT COLUMNS FOR STOCK COMPONENT USAGE
                if (dtErrors.Rows.Count < 1)
                {
                    INC_WAREHOUSE = MULTI_WAREHOUSE;
                    checkComponentStock(dsReturn.Tables["ARDETAIL"]);
                }

                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrder_Internal - LogPoint: 59999");

                return iRetVAL;
                #endregion "RELEASE SALES ORDER"
            }
            catch (RecordUpdateException oupEx)
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed()) sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                PriceDiscTaxCloseConnection();
                dataClass.logTrace.WriteException(oupEx);
                return 0;
            }
            catch (Exception Ex)
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed()) sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                PriceDiscTaxCloseConnection();
                dataClass.logTrace.WriteException(Ex);
                AddError(ref dtErrors, "SOREL1000", ".Net data error", "Exception: " + Ex.Message.ToString().Trim() + " method =ReleaseSalesOrder_Internal", "I");
                return 0;
            }
        }

        #region "INTERNAL METHODS"

        internal bool ValidInvoiceNumber(ref string sInvoiceNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidInvoiceNumber - LogPoint: 50000");

            sInvoiceNumber = sInvoiceNumber.TrimEnd().ToUpper();

            if (sInvoiceNumber.Length > 10)
            {
                AddError(ref dtErrors, "SOREL450", "Client data error", "Invoice Number cannot be more than 10 characters in length", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidInvoiceNumber: Invoice Number cannot be more than 10 characters in length");
                return false;
            }

            if (FindArtrans(sInvoiceNumber))
            {
                AddError(ref dtErrors, "SOREL451", "Client data error", "Invoice Number already exists in Nexus", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidInvoiceNumber: Invoice Number already exists in Nexus");
                return false;
            }

            FOUND = ARHISHEA_Exists(sInvoiceNumber);

            if (FOUND)
            {
                AddError(ref dtErrors, "SOREL452", "Client data error", "Invoice Number already exists in Nexus Invoice History", "E");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidInvoiceNumber: Invoice Number already exists in Nexus Invoice History");
                return false;
            }

            try
            {
                ARTRANS.Clear();
                ARTRANS.Reread();

                //** TYPE : OPERATIONAL ERROR WARNING
                // THIS IS TO AVAOID ERRORS LIKE : CODE 6 THE UPDATE CONFLICTED WITH A COLUMN CONSTRAINT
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
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                TranUpdateException("ZALROTIX.ValidInvoiceNumber: Ex: " + Ex.Message.ToString());
                return false;
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidInvoiceNumber - LogPoint: 59999");
            return true;
        }

        internal string AllocateInvoiceNumber(string sOrderNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateInvoiceNumber - LogPoint: 50000");
            // SYSTEM WIDE NUMBERS= N
            string sNumber = String.Empty;
            if (SYSCONT_SO_INVOICE.Equals("Y"))
            {
                sNumber = sGetNextInvoiceNo(sOrderNumber);
            }
            else
            {
                try
                {
                    if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N"))
                    {
                        sNumber = TranNUM.IncBrnchNum("INVOICE_NO", bCyretro ? SOHEADER.SALES_BRANCH : SOHEADER.BRANCH, SOHEADER.SALES_BRANCH, "");
                    }
                    else
                    {
                        sNumber = TranNUM.IncSysNum("INVOICE_NO");
                    }
                }
                catch (Exception Ex)
                {
                    dataClass.logTrace.WriteException(Ex);
                    TranUpdateException("ZALROTIX.AllocateInvoiceNumber: Ex: " + Ex.Message.ToString());
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateInvoiceNumber - LogPoint: 59999");
            return sNumber;
        }

        #endregion "INTERNAL METHODS"
    }
}
