/*
 * Prepares and fills a report DataSet for printing one stock invoice or credit note from the
 * ARTRANS and ARDETAIL records. PrintInvoice_Initialise must run first: it loads the report
 * schema, opens the shared table objects, caches column ordinals and reads control settings into
 * fields that later calls rely on. PrintInvoice then validates the transaction and builds one
 * SaInvHeader row from its first detail line. It adds detail rows for each printable line and then
 * totals, and it may mark the transaction as printed. It then reloads the header and detail tables
 * and settles which .frx template to use. GetGroupAdminSetting resolves a login's group
 * administrator, which the template lookup uses to find a form setting.
 */
using System;
using System.Data;
using System.IO;

using BridaRex;
using System.Windows.Forms;

namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Returns "OK" on success or an error message, and all later printing depends on it having
        /// succeeded. The table objects it creates, the ordinals it caches and the control values
        /// it reads are stored in class fields, so calling it again replaces them.
        /// </summary>
        public string PrintInvoice_Initialise(string sXMLFilePath, string sSchemaPath, ref DataSet dsStockInvoice)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice_Initialise - LogPoint: 50000");

            try
            {
                // Reset first so that a failure anywhere below leaves the flag false; it only
                // becomes true once every checked table reports a table number.
                TablesOpened = false;

                // An empty schema path falls back to the XML file folder, and the fixed file name
                // SAINVRPT.xsd is appended to whichever folder is chosen.
                if (sSchemaPath.Equals(string.Empty)) sXMLSchemaPath = sXMLFilePath; else sXMLSchemaPath = sSchemaPath;

                // The caller's DataSet is cleared before the schema is read into it; a schema that
                // yields no tables is reported as a load failure.
                dsStockInvoice.Clear();
                dsStockInvoice.ReadXmlSchema(sXMLSchemaPath + "\\SAINVRPT.xsd");
                if (dsStockInvoice.Tables.Count <= 0)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice_Initialise: Error loading Schema File (Sainvrpt.xsd)");
                    return "Error loading Schema File (Sainvrpt.xsd)";
                }

                // Every table object is built on the same shared SQL interface and opened before
                // any TableNumber check, so one failure check covers the whole group.
                SYSCONT = new Brarara.Syscont(ref dataClass.sqlInterface);
                SYSBRNCH = new Brarara.Sysbrnch(ref dataClass.sqlInterface);
                SYSVARS = new Brarara.Sysvars(ref dataClass.sqlInterface);
                SYSLOGON = new Brarara.Syslogon(ref dataClass.sqlInterface);
                SYSDEFLT = new Brarara.Sysdeflt(ref dataClass.sqlInterface);
                SYSEXDES = new Brarara.Sysexdes(ref dataClass.sqlInterface);                
                SYSDESC = new Brarara.Sysdesc(ref dataClass.sqlInterface);
                SYSEXCHN = new Brarara.Sysexchn(ref dataClass.sqlInterface);
                SYSDTTAX = new Brarara.Sysdttax(ref dataClass.sqlInterface);
                SYSFORMS = new Brarara.Sysforms(ref dataClass.sqlInterface);
                SYSTAGS = new Brarara.Systags(ref dataClass.sqlInterface);

                SOHEADER = new Brarara.Soheader(ref dataClass.sqlInterface);

                SAWHOUSE = new Brarara.Sawhouse(ref dataClass.sqlInterface);
                SAMASTER = new Brarara.Samaster(ref dataClass.sqlInterface);
                SACUSSTK = new Brarara.Sacusstk(ref dataClass.sqlInterface);
                SAEXTDET = new Brarara.Saextdet(ref dataClass.sqlInterface);
                SABATCH = new Brarara.Sabatch(ref dataClass.sqlInterface);

                ARMASTER = new Brarara.Armaster(ref dataClass.sqlInterface);
                ARTRANS = new Brarara.Artrans(ref dataClass.sqlInterface);
                ARDETAIL = new Brarara.Ardetail(ref dataClass.sqlInterface);    
                ARSALES = new Brarara.Arsales(ref dataClass.sqlInterface);
                ARCARIER = new Brarara.Arcarier(ref dataClass.sqlInterface);
                APCHEQUE = new Brarara.Apcheque(ref dataClass.sqlInterface);   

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

                if (SYSCONT.TableNumber() < 1 || SYSBRNCH.TableNumber() < 1 || SYSVARS.TableNumber() < 1 || SYSLOGON.TableNumber() < 1 || SYSDEFLT.TableNumber() < 1 || SYSEXDES.TableNumber() < 1 || SYSDESC.TableNumber() < 1 || SYSEXCHN.TableNumber() < 1 || SYSDTTAX.TableNumber() < 1 || SYSFORMS.TableNumber() < 1 || SYSTAGS.TableNumber() < 1 ||  SOHEADER.TableNumber() < 1 
                  || SAWHOUSE.TableNumber() < 1 || SAMASTER.TableNumber() < 1 || SACUSSTK.TableNumber() < 1 || SAEXTDET.TableNumber() < 1 || SABATCH.TableNumber() < 1 
                  || ARMASTER.TableNumber() < 1 || ARTRANS.TableNumber() < 1 || ARDETAIL.TableNumber() < 1 || ARSALES.TableNumber() < 1 || ARCARIER.TableNumber() < 1)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice_Initialise: Error opening Nexus Tables");
                    return "Error opening Nexus Tables";
                }

                TablesOpened = true;

                // Ordinals are cached once here so later code can reach the first of each numbered
                // column series without repeated lookups by name.
                syscont_PERIOD_NAME_1_Ord = SYSCONT.Ordinal("PERIOD_NAME_1");
                samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
                armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
                armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
                armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
                artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

                // Clearing the key and searching with GT positions SYSCONT on a record whose
                // fields feed LoadControlFileSettings and the rounding and install settings below;
                // with no record the method stops here.
                SYSCONT.Clear();
                SYSCONT.Find(ref FOUND, GT, 0);
                if (!FOUND)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice_Initialise: No records found in SYSCONT.");
                    return "No records found in SYSCONT.";
                }
            }
            catch (Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                return "MidaLix.ZALROTIX.PrintInvoice_Initialise: Ex:" + exc.Message;
            }

            // These steps sit outside the try block, so an exception from them reaches the caller
            // instead of being turned into a message.
            LoadControlFileSettings();

            // If SA_PRICE_ROUND is not an integer, for example blank, rounding falls back to 4
            // places.
            if (!int.TryParse(SYSCONT.SA_PRICE_ROUND, out SYSCONT_SA_PRICE_ROUND)) SYSCONT_SA_PRICE_ROUND = 4;
            SYSCONT_SO_INSTALL = SYSCONT.SO_INSTALL.Equals("Y");

            // Customer price handling is on only when the DR_CUST_PRICE_DEF variable exists and
            // its trimmed value is exactly "T"; a missing variable turns it off.
            if (!FindSysvars("DR_CUST_PRICE_DEF")) bTransCustPrice = false; else bTransCustPrice = SYSVARS.VALUE.Trim().Equals("T");

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice_Initialise - LogPoint: 59999");

            return "OK";
        }

        /// <summary>
        /// This overload passes an empty template, which makes the full template lookup run after
        /// the data is built.
        /// </summary>
        public string PrintInvoice(string sTransactionNumber, ref DataSet dsStockInvoice)
        {
            return PrintInvoice(sTransactionNumber, ref dsStockInvoice, string.Empty);
        }

        /// <summary>
        /// Returns "OK" once the DataSet is filled and SInvoiceTemplate is set, or a message
        /// describing the first check that failed. An exception raised after the detail check is
        /// logged and yields an empty string, so callers must treat anything but "OK" as failure.
        /// </summary>
        public string PrintInvoice(string sTransactionNumber, ref DataSet dsStockInvoice, string sTemplate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice - INVOICE NO: " + sTransactionNumber.TrimEnd() + " - LogPoint: 50000");
           
            // FindArtrans positions ARTRANS on the transaction, and every later check and header
            // field reads from that record.
            if (!FindArtrans(sTransactionNumber))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: Transaction not found");
                return "Transaction not found";
            }

            // Only debtor invoices (DI) and credits (DC) created in stock or sales order
            // processing (S or O) are accepted. bInvoice records which of the two kinds this is.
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

            // Active transactions are refused before any report data is written.
            if (ARTRANS.ACTIVE.Equals("Y"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: This transaction is active");
                return "This transaction is active";
            }

            // The transaction must have a detail line numbered 1; this query checks for it without
            // moving the ARDETAIL table object.
            if (dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] = 1", sTransactionNumber) == null)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: No detail lines found");
                return "No detail lines found";
            }
                       
            string result = string.Empty;

            try
            {
                // A new discount/tax API and tax support object are set up on each call and loaded
                // with the debtor and the transaction's tax header for the sales branch before any
                // line is processed.
                PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
                Systaxsf = new AlroRia.Systaxsf(ref PriceDiscTaxAPI, ref dataClass.sqlInterface);
                Systaxsf.Initialise();
                PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);
                PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
                           
                bool firstLine = false;                
                
                ARDETAIL.Clear();
                ARDETAIL.TRAN_NO = sTransactionNumber;
                ARDETAIL.LINE_NO = 0.00m;

                while (true)
                {
                    ARDETAIL.Find(ref FOUND, GT, 1);
                    if (!FOUND) break;
                    if (!ARDETAIL.TRAN_NO.TrimEnd().Equals(sTransactionNumber.TrimEnd())) break;

                    // The header row is built while ARDETAIL sits on the transaction's first line,
                    // because updateTransactionHeader reads that line's ORDER_NO. So it happens
                    // exactly once, even when that first line is later skipped for printing.
                    if (!firstLine)
                    {
                        try
                        {
                            result = updateTransactionHeader(dsStockInvoice);
                        }
                        catch (Exception exc)
                        {
                            dataClass.logTrace.WriteException(exc);
                            return "MidaLix.ZALROTIX.PrintInvoice: updateTransactionHeader Ex: " + exc.Message.ToString();
                        }

                        if (!result.Equals("OK"))
                        {
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: " + result);
                            return result;
                        }
                        
                        firstLine = true;
                    }

                    // Lines of type C or E produce no detail row unless their L_PRINT flag is "Y";
                    // every other line type is always passed on.
                    if ((ARDETAIL.L_TYPE.TrimEnd().Equals("C") || ARDETAIL.L_TYPE.TrimEnd().Equals("E")) && !ARDETAIL.L_PRINT.TrimEnd().Equals("Y")) continue;

                    try
                    {
                        result = updateTransactionDetails(dsStockInvoice);
                    }
                    catch (Exception exc)
                    {
                        dataClass.logTrace.WriteException(exc);
                        return "MidaLix.ZALROTIX.PrintInvoice: updateTransactionDetails Ex: " + exc.Message.ToString();
                    }

                    if (!result.Equals("OK"))
                    {
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: " + result);
                        return result;
                    }                    
                }

                try
                {
                    // Totals are added only after every detail line has been processed, and a
                    // non-"OK" result is returned as it stands.
                    result = updateTransactionTotals(dsStockInvoice);
                }
                catch (Exception exc)
                {
                    dataClass.logTrace.WriteException(exc);
                    return "MidaLix.ZALROTIX.PrintInvoice: updateTransactionTotals Ex: " + exc.Message.ToString();
                }
                                       
                if (!result.Equals("OK"))
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.PrintInvoice: " + result);
                    return result;
                }

                // A transaction whose status is below 2 is set to status 2 with a direct SQL
                // update, with Reread before it and Unlock after it. An exception here goes to
                // TranUpdateException and does not stop the print.
                if (ARTRANS.STATUS < 2)
                {
                    try
                    {
                        SYSVARS.Clear();
                        SYSVARS.Reread();
                        dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [STATUS] = 2 WHERE [TRAN_NO] = @Param", ARTRANS.TRAN_NO);
                        SYSVARS.Unlock();
                    }
                    catch (Exception exc)
                    {
                        dataClass.logTrace.WriteException(exc);
                        TranUpdateException("MidaLix.ZALROTIX.PrintInvoice: Ex: " + exc.Message.ToString());
                    }                 
                }

                // The header and detail tables are reloaded after the status update, so they
                // reflect STATUS 2 when it was just set.
                dtArtrans.Clear();
                dtArdetail.Clear();
                dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArtrans);
                dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArdetail);                                           
                // Template choice runs in this order: an explicit sTemplate, then the debtor's
                // EBSINVOICE tag, then a SAINVRPT form setting for the user or group
                // administrator, then the default "SAINVRPT".
                if (sTemplate.Trim().Equals(string.Empty))
                {    
                    SYSTAGS.Clear();
                    SYSTAGS.TAG_TYPE = "ARMASTER";
                    SYSTAGS.TAG_OWNER1 = ARTRANS.DEBTOR.TrimEnd();
                    SYSTAGS.TAG_OWNER2 = string.Empty;
                    SYSTAGS.TAG_CODE = "EBSINVOICE";                    
                    // A GE search can land on a later record, so the tag is used only when its
                    // type, owner and code all match what was requested.
                    SYSTAGS.Find(ref FOUND, GE, 1);
                    if (FOUND && SYSTAGS.TAG_CODE.TrimEnd().Equals("EBSINVOICE") && SYSTAGS.TAG_OWNER1.TrimEnd().Equals(ARTRANS.DEBTOR.TrimEnd()) && SYSTAGS.TAG_TYPE.TrimEnd().Equals("ARMASTER"))
                        SInvoiceTemplate = SYSTAGS.TAG_VALUE.TrimEnd();
                    else
                    {
                        // The form lookup starts from the fixed login WEBIMPORT.
                        // GetGroupAdminSetting may replace it with the group administrator and
                        // also reports the group flags used below.
                        string sUser = "WEBIMPORT";
                        string sGroupSettings = "";
                        string sGroupAdmin = "";
                        string sGroupMember = "";
                        GetGroupAdminSetting(ref sUser, ref sGroupSettings, ref sGroupAdmin, ref sGroupMember);                       
                        SYSFORMS.Clear();
                        SYSFORMS.BRANCH = string.Empty;
                        SYSFORMS.USER = sUser;
                        SYSFORMS.PROGRAM = "SAINVRPT";
                        SYSFORMS.SEQUENCE = 0;  
                        SYSFORMS.Find(ref FOUND, EQ, 1);
                        if (!FOUND)
                        {
                            // A second lookup under the group administrator's name happens only
                            // when the login is a group member, the group setting is "N", an
                            // administrator was found, and that administrator differs from the
                            // user already searched.
                            if(sGroupMember.CompareTo("Y") == 0 && sGroupSettings.CompareTo("N") == 0 && sGroupAdmin.CompareTo("") != 0 && sUser.TrimEnd().CompareTo(sGroupAdmin) != 0)    
                            {
                                SYSFORMS.Clear();
                                SYSFORMS.BRANCH = string.Empty;
                                SYSFORMS.USER = sGroupAdmin;
                                SYSFORMS.PROGRAM = "SAINVRPT";
                                SYSFORMS.SEQUENCE = 0;
                                SYSFORMS.Find(ref FOUND, EQ, 1);
                            }
                        }
                        if (FOUND) SInvoiceTemplate = SYSFORMS.TEMPLATE.TrimEnd(); else SInvoiceTemplate = "SAINVRPT";
                    }       
                }
                else SInvoiceTemplate = sTemplate.Trim();

                // The chosen name is lower-cased and given an .frx extension. For example,
                // "SAINVRPT" becomes "sainvrpt.frx", and a blank name also ends up as
                // "sainvrpt.frx".
                if (SInvoiceTemplate.Trim().Equals(string.Empty)) SInvoiceTemplate = "sainvrpt.frx"; else SInvoiceTemplate = SInvoiceTemplate.ToLower() + ".frx";

                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.PrintInvoice - LogPoint: 59999");

                return "OK";
            }
            catch (Exception exc)
            {
                PriceDiscTaxCloseConnection();

                dataClass.logTrace.WriteException(exc);
            }

            return "";
        }
        /// <summary>
        /// sUser goes in as a login name and may come back as the group administrator's login. The
        /// other three values are set only when that login is found, so callers should pass
        /// starting values.
        /// </summary>
        public void GetGroupAdminSetting(ref string sUser, ref string sGroupSetting, ref string sGroupAdmin, ref string sGroupMember)
        {
            string sGroupCode = "";
            SYSLOGON.Clear();
            SYSLOGON.LOGNAME = sUser;
            bool Found = false;
            // GE may return a later login, so a match counts only when the trimmed LOGNAME equals
            // sUser exactly.
            SYSLOGON.Find(ref Found, GE, 1);
            if (Found) Found = SYSLOGON.LOGNAME.TrimEnd().CompareTo(sUser) == 0;
            if (Found)
            {
                // A login is a group member ("Y") when its own record is not a group record
                // (GROUP_ID is not "Y") and it has a non-blank GROUP_CODE.
                sGroupMember = (SYSLOGON.GROUP_ID.TrimEnd().CompareTo("Y") != 0 && SYSLOGON.GROUP_CODE.TrimEnd().CompareTo("") != 0) ? "Y" : "N";
                if (sGroupMember.CompareTo("Y") == 0)
                {
                    sGroupCode = SYSLOGON.GROUP_CODE.TrimEnd();
                    Found = FindSysvars("SYSCONSY$ALLOW$OVRWRTE");
                    // The flag is the inverse of the variable. sGroupSetting is "N" only when
                    // SYSCONSY$ALLOW$OVRWRTE exists with value "Y", and "Y" when the variable is
                    // missing or holds anything else.
                    sGroupSetting = (Found && SYSVARS.VALUE.TrimEnd().CompareTo("Y") == 0) ? "N" : "Y";
                    SYSLOGON.Clear();
                    // The group record search uses the second key. The DELETED field is blanked
                    // first only when the table has that column, and Ordinal returning -1 means it
                    // does not.
                    if (!SYSLOGON.Ordinal("DELETED").Equals(-1)) SYSLOGON[SYSLOGON.Ordinal("DELETED")] = string.Empty;
                    SYSLOGON.INSTANCE = 0;
                    SYSLOGON.GROUP_ID = "Y";
                    SYSLOGON.GROUP_CODE = sGroupCode;
                    SYSLOGON.Find(ref Found, GE, 2);
                    // Each condition is checked in turn after the GE search: same group code,
                    // GROUP_ID "Y", INSTANCE 0, and, if the column exists, a blank DELETED value.
                    // Failing any one of them leaves no administrator.
                    if(Found) Found = SYSLOGON.GROUP_CODE.TrimEnd().CompareTo(sGroupCode) == 0;
                    if(Found) Found =  SYSLOGON.GROUP_ID.TrimEnd().CompareTo("Y") == 0;
                    if (Found) Found = Convert.ToInt32(SYSLOGON.INSTANCE) == 0;
                    if (Found)
                    {
                        if (!SYSLOGON.Ordinal("DELETED").Equals(-1)) Found = Convert.ToString(SYSLOGON[SYSLOGON.Ordinal("DELETED")]).TrimEnd().CompareTo("") == 0;
                    }
                    sGroupAdmin = Found ? SYSLOGON.LOGNAME.TrimEnd() : "";
                    // sUser is replaced by the administrator only when sGroupSetting is "Y" and an
                    // administrator was found; otherwise the original login is kept.
                    if (sGroupSetting.CompareTo("Y") == 0 && sGroupAdmin.CompareTo("") != 0) sUser = sGroupAdmin;
                }
            }
        }

        /// <summary>
        /// Depends on ARTRANS being positioned by PrintInvoice and ARDETAIL sitting on the first
        /// line. The Find calls below position the related tables, so their current fields can be
        /// copied into a single SaInvHeader row.
        /// </summary>
        private string updateTransactionHeader(DataSet dsStockInvoice)
        {
            // SYSBRNCH is first positioned on the warehouse's branch, so the sys_ fields below
            // describe that branch, not necessarily the sales branch.
            FindSawhouse(ARTRANS.WAREHOUSE.TrimEnd());
            FindArmaster(ARTRANS.DEBTOR.TrimEnd());
            FindArsales(ARTRANS.SALESMAN.TrimEnd());
            FindSysbrnch(SAWHOUSE.BRANCH.TrimEnd());
            FindArcarier(ARTRANS.CARRIER_CODE.TrimEnd());
            // The sales order header is looked up only when sales orders are installed, and its
            // fields are copied only if SOHEADER reports a record found.
            if (SYSCONT_SO_INSTALL) FindSoheader(ARDETAIL.ORDER_NO.TrimEnd());
            FindSysexchn(ARTRANS.EXCHANGE_CODE.TrimEnd());
                       
            DataRow dsRow = dsStockInvoice.Tables["SaInvHeader"].NewRow();
            dsRow["branch"] = ARTRANS.SALES_BRANCH;
            dsRow["tran_no"] = ARTRANS.TRAN_NO;
            dsRow["company_no"] = splGetCompanyNo();
            dsRow["tterms_description"] = splGetTtermsDesc();
            dsRow["gst_rego"] = splGetGSTRego();
            dsRow["company_abn"] = ARMASTER.REGISTRATION1;
            dsRow["sys_phone"] = SYSCONT.PHONE;
            dsRow["sys_company"] = SYSBRNCH.COMPANY;
            dsRow["sys_add1"] = SYSBRNCH.ADDRESS1;
            dsRow["sys_add2"] = SYSBRNCH.ADDRESS2;
            dsRow["sys_add3"] = SYSBRNCH.ADDRESS3;
            dsRow["sys_suburb"] = SYSBRNCH.SUBURB;
            dsRow["sys_postcode"] = SYSBRNCH.POST_CODE;
            dsRow["sys_country"] = SYSBRNCH.COUNTRY;
            dsRow["sys_companyno"] = SYSBRNCH.COMPANY_NO;
            // Debtors whose code starts with "**S" take their name and address from the
            // transaction's delivery fields; all other debtors use the customer master.
            if (ARTRANS.DEBTOR.Substring(0, 3).Equals("**S"))
            {
                dsRow["legal_entity"] = ARTRANS.DEL_NAME;
                dsRow["name"] = ARTRANS.DEL_NAME;
                dsRow["address1"] = ARTRANS.DEL_ADDRESS1;
                dsRow["address2"] = ARTRANS.DEL_ADDRESS2;
                dsRow["address3"] = ARTRANS.DEL_ADDRESS3;
                dsRow["suburb"] = ARTRANS.DEL_SUBURB;
                dsRow["post_code"] = ARTRANS.DEL_POST_CODE;
                dsRow["country"] = ARTRANS.DEL_COUNTRY;
            }
            else
            {
                dsRow["legal_entity"] = ARMASTER.LEGAL_ENTITY;
                dsRow["name"] = ARMASTER.NAME;
                dsRow["address1"] = ARMASTER.ADDRESS1;
                dsRow["address2"] = ARMASTER.ADDRESS2;
                dsRow["address3"] = ARMASTER.ADDRESS3;
                dsRow["suburb"] = ARMASTER.SUBURB;
                dsRow["post_code"] = ARMASTER.POST_CODE;
                dsRow["country"] = ARMASTER.COUNTRY;
            }
            dsRow["phone_no"] = ARMASTER.PHONE;
            dsRow["fax_no"] = ARMASTER.FAX_NO;
            dsRow["email"] = ARMASTER.EMAIL1;
            dsRow["contact1"] = ARMASTER.CONTACT1;
            dsRow["contact2"] = ARMASTER.CONTACT2;
            dsRow["terms"] = ARMASTER.TERMS;
            dsRow["price_code"] = ARMASTER.PRICE_CODE;
            dsRow["debtor"] = ARTRANS.DEBTOR;
            dsRow["del_name"] = ARTRANS.DEL_NAME;
            dsRow["del_add1"] = ARTRANS.DEL_ADDRESS1;
            dsRow["del_add2"] = ARTRANS.DEL_ADDRESS2;
            dsRow["del_add3"] = ARTRANS.DEL_ADDRESS3;
            dsRow["del_sub"] = ARTRANS.DEL_SUBURB;
            dsRow["del_postcode"] = ARTRANS.DEL_POST_CODE;
            dsRow["del_country"] = ARTRANS.DEL_COUNTRY;
            dsRow["del_inst1"] = ARTRANS.DEL_INST1;
            dsRow["del_inst2"] = ARTRANS.DEL_INST2;
            dsRow["date_raised"] = ARTRANS.DATE_RAISED;
            dsRow["cust_order"] = ARTRANS.CUST_ORDER;
            dsRow["department"] = ARTRANS.DEPARTMENT;
            dsRow["salesman"] = ARTRANS.SALESMAN;
            dsRow["hdr_warehouse"] = ARTRANS.WAREHOUSE;
            dsRow["rating"] = ARMASTER.RATING;
            dsRow["delivery_run"] = ARTRANS.DELIVERY_RUN;
            dsRow["exchange_code"] = ARTRANS.EXCHANGE_CODE;
            dsRow["trading_terms"] = ARTRANS.TRADING_TERMS;
            dsRow["no_of_boxes"] = ARTRANS.NUM_OF_BOXES;
            dsRow["carrier"] = ARCARIER.NAME;
            if (SYSCONT_SO_INSTALL && SOHEADER.Found())
            {
                dsRow["order_no"] = SOHEADER.ORDER_NO;
                dsRow["order_date"] = SOHEADER.DATE_RAISED;
                dsRow["so_del_date"] = SOHEADER.DEL_DATE;
                dsRow["con_note_no"] = SOHEADER.CON_NOTE_NO;
            }
            dsRow["exch_country"] = SYSEXCHN.COUNTRY;
            dsRow["carrier_name"] = ARCARIER.NAME;
            dsRow["branchfaxno1"] = SYSBRNCH.FAX_NO1;
            dsRow["branchphone1"] = SYSBRNCH.PHONE1;
            dsRow["operator"] = ARTRANS.OPERATOR;
            dsRow["usercategory1"] = ARMASTER.USER_CATEGORY_1;
            dsRow["usercategory2"] = ARMASTER.USER_CATEGORY_2;
            dsRow["usercategory3"] = ARMASTER.USER_CATEGORY_3;
            dsRow["usercategory4"] = ARMASTER.USER_CATEGORY_4;
            dsRow["usercategory5"] = ARMASTER.USER_CATEGORY_5;
            dsRow["usercategory6"] = ARMASTER.USER_CATEGORY_6;
            dsRow["drop_sequence"] = ARTRANS.DROP_SEQ;
            dsRow["mtdsales"] = ARMASTER.SALES_MTD;
            dsRow["postal_string"] = sGetPostalString();
            dsRow["warehouse"] = ARTRANS.WAREHOUSE;
            dsRow["abn_number"] = ARMASTER.REGISTRATION1;
            dsRow["salesmanname"] = ARTRANS.SALESMAN;
            dsRow["salesman_desc"] = ARSALES.DESCRIPTION;            
            // When the customer has a separate central debtor, credit figures come from that
            // account. ARMASTER is then re-found on the transaction's own debtor so the fields
            // after this block and any later lookups see the original customer. If the central
            // account is not found, only available_credit is set, to 0.
            if (!ARMASTER.CODE.TrimEnd().Equals(ARMASTER.CENTRAL_DEBTOR.TrimEnd()))
            {                
                if (FindArmaster(ARMASTER.CENTRAL_DEBTOR.TrimEnd()))
                {
                    dsRow["credit_limit"] = ARMASTER.CREDIT_LIMIT;
                    if (!ARMASTER.CREDIT_LIMIT.Equals(0.00m))
                    {
                        // Available credit is limit minus total due minus unprinted invoices; for
                        // example 5000 - 1200 - 300 gives 3500. A zero limit gives 0 rather than a
                        // negative value.
                        dsRow["available_credit"] = ARMASTER.CREDIT_LIMIT - ARMASTER.TOTAL_DUE - ARMASTER.UNPRINTED_INV;
                    }
                    else dsRow["available_credit"] = 0.00m;
                }
                else dsRow["available_credit"] = 0.00m;       
                FindArmaster(ARTRANS.DEBTOR.TrimEnd());
            }
            else
            {
                dsRow["credit_limit"] = ARMASTER.CREDIT_LIMIT;
                if (!ARMASTER.CREDIT_LIMIT.Equals(0.00m))
                {
                    dsRow["available_credit"] = ARMASTER.CREDIT_LIMIT - ARMASTER.TOTAL_DUE - ARMASTER.UNPRINTED_INV;
                }
                else dsRow["available_credit"] = 0.00m;
            }
            dsRow["pallet_location"] = ARTRANS.JOB_NO;
            dsRow["cust_territory"] = ARMASTER.CUST_TERRITORY;
            dsRow["sys_contact1"] = SYSBRNCH.CONTACT1;
            dsRow["sys_position1"] = SYSBRNCH.POSITION1;
            dsRow["sys_email1"] = SYSBRNCH.EMAIL1;
            dsRow["due_date"] = ARTRANS.DUE_DATE;
            dsRow["sales_branch"] = ARTRANS.SALES_BRANCH;
            
            // SYSBRNCH is moved to the sales branch only when it differs from the warehouse
            // branch, so the sb_ fields describe the sales branch in both cases.
            if (!SYSBRNCH.BRANCH.TrimEnd().Equals(ARTRANS.SALES_BRANCH.TrimEnd()))
            {
                FindSysbrnch(ARTRANS.SALES_BRANCH.TrimEnd());
            }

            dsRow["sales_branchdesc"] = SYSBRNCH.COMPANY;
            dsRow["sb_sys_contact1"] = SYSBRNCH.CONTACT1;
            dsRow["sb_sys_position1"] = SYSBRNCH.POSITION1;
            dsRow["sb_sys_email1"] = SYSBRNCH.EMAIL1;
            dsRow["sb_sys_company"] = SYSBRNCH.COMPANY;
            dsRow["sb_sys_phone1"] = SYSBRNCH.PHONE1;
            dsRow["sb_sys_fax"] = SYSBRNCH.FAX_NO1;
            dsRow["sb_sys_add1"] = SYSBRNCH.ADDRESS1;
            dsRow["sb_sys_add2"] = SYSBRNCH.ADDRESS2;
            dsRow["sb_sys_add3"] = SYSBRNCH.ADDRESS3;
            dsRow["sb_sys_suburb"] = SYSBRNCH.SUBURB;
            dsRow["sb_sys_postcode"] = SYSBRNCH.POST_CODE;
            dsRow["sb_sys_country"] = SYSBRNCH.COUNTRY;
            dsRow["sb_sys_companyno"] = SYSBRNCH.COMPANY_NO;
            dsRow["sb_sys_registration1"] = SYSBRNCH.REGISTRATION1;
            dsRow["spare_str"] =  ARTRANS.SPARE_STR;

            // The new row is added and accepted, so the table holds it as unchanged data instead
            // of a pending insert.
            dsStockInvoice.Tables["SaInvHeader"].Rows.Add(dsRow);
            dsStockInvoice.Tables["SaInvHeader"].AcceptChanges();

            return "OK";
        }

    }
}
