/*
 * Supports invoice printing within the ZALROTIX partial class in two ways: it resolves a logon's
 * group administrator, and it builds one header row for the SaInvHeader table of a stock invoice
 * data set. GetGroupAdminSetting reads the shared SYSLOGON cursor twice, first by logon name and
 * then by group, and may replace the caller's user name with the administrator's.
 * updateTransactionHeader starts from the current ARTRANS and ARDETAIL records, positions the
 * related lookup tables from them, then copies their fields into a new row. Both methods move
 * shared table cursors, so record positions held elsewhere in the class can change after a call.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Brarara;

namespace FennoRel
{
    /// <summary>
    /// Sales Order Processing class
    /// </summary>
    public partial class ZALROTIX
    {
        /// <summary>
        /// Looks up sUser in SYSLOGON and, for a group member, finds the group's administrator
        /// record. Outputs are written only on the paths that reach them: when the logon is
        /// missing, all four ref values keep what the caller passed in, and for a non-member only
        /// sGroupMember changes.
        /// </summary>
        public void GetGroupAdminSetting(ref string sUser, ref string sGroupSetting, ref string sGroupAdmin, ref string sGroupMember)
        {
            bool found = false;
            string sGroupCode = "";

            ((AbstractTable)this.SYSLOGON).Clear();
            this.SYSLOGON.LOGNAME = sUser;

            ((AbstractTable)this.SYSLOGON).Find(ref found, GE, 1);
            if (found)
                found = SYSLOGON.LOGNAME.TrimEnd().CompareTo(sUser) == 0;

            if (found)
            {
                // A logon is a member only when it is not itself a group record (GROUP_ID "Y") and
                // has a non-empty group code; failing either test gives "N".
                sGroupMember = SYSLOGON.GROUP_ID.TrimEnd().CompareTo("Y") == 0 || SYSLOGON.GROUP_CODE.TrimEnd().CompareTo(string.Empty) == 0 ? "N" : "Y";
                if (sGroupMember.CompareTo("Y") == 0)
                {
                    sGroupCode = this.SYSLOGON.GROUP_CODE.TrimEnd();
                    found = this.FindSysvars("SYSCONSY$ALLOW$OVRWRTE");

                    // The sense is inverted: a missing sysvar or any value other than "Y" yields
                    // "Y", and only a stored "Y" yields "N".
                    sGroupSetting = !found || this.SYSVARS.VALUE.TrimEnd().CompareTo("Y") != 0 ? "Y" : "N";

                    ((AbstractTable)this.SYSLOGON).Clear();
                    if (!this.SYSLOGON.Ordinal("DELETED").Equals(-1))
                        this.SYSLOGON[this.SYSLOGON.Ordinal("DELETED")] = string.Empty;
                    this.SYSLOGON.INSTANCE = 0.0M;
                    this.SYSLOGON.GROUP_ID = "Y";
                    this.SYSLOGON.GROUP_CODE = sGroupCode;
                    ((AbstractTable)this.SYSLOGON).Find(ref found, GE, 2);

                    // The GE search can stop on a later record, so each key part is re-checked in
                    // turn; any mismatch leaves found false and the administrator empty.
                    if (found)
                        found = this.SYSLOGON.GROUP_CODE.TrimEnd().CompareTo(sGroupCode) == 0;
                    if (found)
                        found = this.SYSLOGON.GROUP_ID.TrimEnd().CompareTo("Y") == 0;
                    if (found)
                        found = Convert.ToInt32(this.SYSLOGON.INSTANCE) == 0;

                    if (found)
                    {
                        // A record whose DELETED column holds anything is not accepted as the
                        // administrator.
                        if (!this.SYSLOGON.Ordinal("DELETED").Equals(-1))
                            found = Convert.ToString(this.SYSLOGON[this.SYSLOGON.Ordinal("DELETED")]).TrimEnd().CompareTo("") == 0;
                    }
                    sGroupAdmin = found ? this.SYSLOGON.LOGNAME.TrimEnd() : "";
                    // sUser is swapped for the administrator's logon only when the setting is "Y"
                    // and an administrator was found.
                    if (sGroupSetting.CompareTo("Y") == 0 && sGroupAdmin.CompareTo("") != 0)
                        sUser = sGroupAdmin;
                }
            }
        }

        /// <summary>
        /// Populates the header lines with the relevant information.
        /// </summary>
        /// <param name="dsStockInvoice"></param>
        /// <returns></returns>
        private string updateTransactionHeader(System.Data.DataSet dsStockInvoice)
        {
            // Positions each lookup table from the current ARTRANS record. The branch comes from
            // the warehouse's BRANCH, so the sys_ fields below describe the warehouse branch,
            // which may differ from the sales branch.
            FindSawhouse(ARTRANS.WAREHOUSE.TrimEnd());
            FindArmaster(ARTRANS.DEBTOR.TrimEnd());
            FindArsales(ARTRANS.SALESMAN.TrimEnd());
            FindSysbrnch(SAWHOUSE.BRANCH.TrimEnd());
            FindArcarier(ARTRANS.CARRIER_CODE.TrimEnd());

            if (SYSCONT_SO_INSTALL)
                // If the SO system is installed, then find the corresponding soheader record for this trantype
                FindSoheader(ARDETAIL.ORDER_NO.TrimEnd());

            FindSysexchn(ARTRANS.EXCHANGE_CODE.TrimEnd());

            System.Data.DataRow drNew = dsStockInvoice.Tables["SaInvHeader"].NewRow();
            drNew["branch"] = ARTRANS.SALES_BRANCH;
            drNew["tran_no"] = ARTRANS.TRAN_NO;
            drNew["company_no"] = splGetCompanyNo();
            drNew["tterms_description"] = splGetTtermsDesc();
            drNew["gst_rego"] = splGetGSTRego();
            drNew["company_abn"] = ARMASTER.REGISTRATION1;

            drNew["sys_phone"] = SYSCONT.PHONE;
            drNew["sys_company"] = SYSBRNCH.COMPANY;
            drNew["sys_add1"] = SYSBRNCH.ADDRESS1;
            drNew["sys_add2"] = SYSBRNCH.ADDRESS2;
            drNew["sys_add3"] = SYSBRNCH.ADDRESS3;
            drNew["sys_suburb"] = SYSBRNCH.SUBURB;
            drNew["sys_postcode"] = SYSBRNCH.POST_CODE;
            drNew["sys_country"] = SYSBRNCH.COUNTRY;
            drNew["sys_companyno"] = SYSBRNCH.COMPANY_NO;



            // Debtor codes starting "**S" take legal entity, name and address from the
            // transaction's delivery details instead of the debtor master; phone, contacts and
            // terms still come from ARMASTER.
            if (ARTRANS.DEBTOR.Substring(0, 3).Equals("**S"))
            {
                drNew["legal_entity"] = ARTRANS.DEL_NAME;
                drNew["name"] = ARTRANS.DEL_NAME;
                drNew["address1"] = ARTRANS.DEL_ADDRESS1;
                drNew["address2"] = ARTRANS.DEL_ADDRESS2;
                drNew["address3"] = ARTRANS.DEL_ADDRESS3;
                drNew["suburb"] = ARTRANS.DEL_SUBURB;
                drNew["post_code"] = ARTRANS.DEL_POST_CODE;
                drNew["country"] = ARTRANS.DEL_COUNTRY;

            }
            else
            {
                drNew["legal_entity"] = ARMASTER.LEGAL_ENTITY;
                drNew["name"] = ARMASTER.NAME;
                drNew["address1"] = ARMASTER.ADDRESS1;
                drNew["address2"] = ARMASTER.ADDRESS2;
                drNew["address3"] = ARMASTER.ADDRESS3;
                drNew["suburb"] = ARMASTER.SUBURB;
                drNew["post_code"] = ARMASTER.POST_CODE;
                drNew["country"] = ARMASTER.COUNTRY;
            }

            drNew["phone_no"] = ARMASTER.PHONE;
            drNew["fax_no"] = ARMASTER.FAX_NO;
            drNew["email"] = ARMASTER.EMAIL1;
            drNew["contact1"] = ARMASTER.CONTACT1;
            drNew["contact2"] = ARMASTER.CONTACT2;
            drNew["terms"] = ARMASTER.TERMS;
            drNew["price_code"] = ARMASTER.PRICE_CODE;

            drNew["debtor"] = ARTRANS.DEBTOR;
            drNew["del_name"] = ARTRANS.DEL_NAME;
            drNew["del_add1"] = ARTRANS.DEL_ADDRESS1;
            drNew["del_add2"] = ARTRANS.DEL_ADDRESS2;
            drNew["del_add3"] = ARTRANS.DEL_ADDRESS3;
            drNew["del_sub"] = ARTRANS.DEL_SUBURB;
            drNew["del_postcode"] = ARTRANS.DEL_POST_CODE;
            drNew["del_country"] = ARTRANS.DEL_COUNTRY;

            drNew["del_inst1"] = ARTRANS.DEL_INST1;
            drNew["del_inst2"] = ARTRANS.DEL_INST2;
            drNew["date_raised"] = ARTRANS.DATE_RAISED;
            drNew["cust_order"] = ARTRANS.CUST_ORDER;
            drNew["department"] = ARTRANS.DEPARTMENT;
            drNew["salesman"] = ARTRANS.SALESMAN;
            drNew["hdr_warehouse"] = ARTRANS.WAREHOUSE;
            drNew["rating"] = ARMASTER.RATING;
            drNew["delivery_run"] = ARTRANS.DELIVERY_RUN;
            drNew["exchange_code"] = ARTRANS.EXCHANGE_CODE;
            drNew["trading_terms"] = ARTRANS.TRADING_TERMS;
            drNew["no_of_boxes"] = ARTRANS.NUM_OF_BOXES;
            drNew["carrier"] = ARCARIER.NAME;

            // Both conditions are tested, because without the install flag SOHEADER was not
            // searched above. When either fails, order_no, order_date, so_del_date and con_note_no
            // stay unset in the row.
            if (SYSCONT_SO_INSTALL && SOHEADER.Found())
            {
                drNew["order_no"] = SOHEADER.ORDER_NO;
                drNew["order_date"] = SOHEADER.DATE_RAISED;
                drNew["so_del_date"] = SOHEADER.DEL_DATE;
                drNew["con_note_no"] = SOHEADER.CON_NOTE_NO;
            }

            drNew["exch_country"] = SYSEXCHN.COUNTRY;
            drNew["carrier_name"] = ARCARIER.NAME;

            drNew["branchfaxno1"] = SYSBRNCH.FAX_NO1;
            drNew["branchphone1"] = SYSBRNCH.PHONE1;

            drNew["operator"] = ARTRANS.OPERATOR;

            drNew["usercategory1"] = ARMASTER.USER_CATEGORY_1;
            drNew["usercategory2"] = ARMASTER.USER_CATEGORY_2;
            drNew["usercategory3"] = ARMASTER.USER_CATEGORY_3;
            drNew["usercategory4"] = ARMASTER.USER_CATEGORY_4;
            drNew["usercategory5"] = ARMASTER.USER_CATEGORY_5;
            drNew["usercategory6"] = ARMASTER.USER_CATEGORY_6;

            drNew["drop_sequence"] = ARTRANS.DROP_SEQ;

            drNew["mtdsales"] = ARMASTER.SALES_MTD;
            drNew["postal_string"] = sGetPostalString();

            drNew["warehouse"] = ARTRANS.WAREHOUSE;
            drNew["abn_number"] = ARMASTER.REGISTRATION1;

            drNew["salesmanname"] = ARTRANS.SALESMAN; // ie tran.salesman
            drNew["salesman_desc"] = ARSALES.DESCRIPTION; //ie arsales.description

            // When the debtor bills through a different central debtor, the credit figures come
            // from the central account. Available credit is limit minus total due minus unprinted
            // invoices, e.g. 5000 - 3200 - 300 = 1500, and a zero limit gives 0. If the central
            // debtor is not found, only available_credit is set, to 0.
            if (!ARMASTER.CODE.TrimEnd().Equals(ARMASTER.CENTRAL_DEBTOR.TrimEnd()))
            {
                if (FindArmaster(ARMASTER.CENTRAL_DEBTOR.TrimEnd()))
                {
                    drNew["credit_limit"] = ARMASTER.CREDIT_LIMIT;
                    if (!ARMASTER.CREDIT_LIMIT.Equals(0M))
                    {
                        drNew["available_credit"] = ARMASTER.CREDIT_LIMIT - ARMASTER.TOTAL_DUE - ARMASTER.UNPRINTED_INV;
                    }
                    else drNew["available_credit"] = 0.00M;
                }
                else
                    drNew["available_credit"] = 0.00M;

                // Re-finds the invoice debtor so that ARMASTER fields read after this point, such
                // as cust_territory, belong to it rather than to the central debtor.
                FindArmaster(ARTRANS.DEBTOR.TrimEnd());
            }
            else
            {
                drNew["credit_limit"] = ARMASTER.CREDIT_LIMIT;
                if (!ARMASTER.CREDIT_LIMIT.Equals(0M))
                {
                    drNew["available_credit"] = ARMASTER.CREDIT_LIMIT - ARMASTER.TOTAL_DUE - ARMASTER.UNPRINTED_INV;
                }
                else drNew["available_credit"] = 0.00M;
            }

            drNew["pallet_location"] = ARTRANS.JOB_NO;

            drNew["cust_territory"] = ARMASTER.CUST_TERRITORY;

            // These three fields still read the warehouse branch, so they must stay before the
            // sales-branch lookup below.
            drNew["sys_contact1"] = SYSBRNCH.CONTACT1;
            drNew["sys_position1"] = SYSBRNCH.POSITION1;
            drNew["sys_email1"] = SYSBRNCH.EMAIL1;

            drNew["due_date"] = ARTRANS.DUE_DATE;

            drNew["sales_branch"] = ARTRANS.SALES_BRANCH;
            // SYSBRNCH is re-positioned only when the sales branch differs from the warehouse
            // branch; every sb_ field below reads the sales branch.
            if (!SYSBRNCH.BRANCH.TrimEnd().Equals(ARTRANS.SALES_BRANCH.TrimEnd()))
            {
                FindSysbrnch(ARTRANS.SALES_BRANCH.TrimEnd());
            }

            drNew["sales_branchdesc"] = SYSBRNCH.COMPANY; // SYSBRNCH desc
            drNew["sb_sys_contact1"] = SYSBRNCH.CONTACT1;
            drNew["sb_sys_position1"] = SYSBRNCH.POSITION1;
            drNew["sb_sys_email1"] = SYSBRNCH.EMAIL1;
            drNew["sb_sys_company"] = SYSBRNCH.COMPANY;
            drNew["sb_sys_phone1"] = SYSBRNCH.PHONE1;
            drNew["sb_sys_fax"] = SYSBRNCH.FAX_NO1;
            drNew["sb_sys_add1"] = SYSBRNCH.ADDRESS1;
            drNew["sb_sys_add2"] = SYSBRNCH.ADDRESS2;
            drNew["sb_sys_add3"] = SYSBRNCH.ADDRESS3;
            drNew["sb_sys_suburb"] = SYSBRNCH.SUBURB;
            drNew["sb_sys_postcode"] = SYSBRNCH.POST_CODE;
            drNew["sb_sys_country"] = SYSBRNCH.COUNTRY;
            drNew["sb_sys_companyno"] = SYSBRNCH.COMPANY_NO;
            drNew["sb_sys_registration1"] = SYSBRNCH.REGISTRATION1;
            drNew["spare_str"] = ARTRANS.SPARE_STR;

            // AcceptChanges marks the added row as Unchanged, and the method returns "OK" on every
            // path that completes.
            dsStockInvoice.Tables["SaInvHeader"].Rows.Add(drNew);
            dsStockInvoice.Tables["SaInvHeader"].AcceptChanges();

            return "OK";
        }
    }
}
