/*
 * Creates a debtor receipt through the ARReceiptsX64 component on behalf of the logged-in user. It
 * opens a fresh SQL connection and finds the user's logon row, then the bank row named by that
 * user's DEFAULT_BANK. That bank code is passed with the receipt details to the component.
 * Failures come back as a returned message rather than a thrown exception, and once the connection
 * is open it is closed before each return.
 */
using System;
using System.Linq;

using Brarara;

namespace FennoRel
{
    public partial class Invoice
    {
        /// <summary>
        /// The result is either the receipts component's own return text or a message naming the
        /// step that failed.
        /// </summary>
        public string CreateReceipt(string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, bool bApplyToOldest, string sCreditCard)
        {
            invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCreateReceipt - LogPoint: 50000");

            // The connection and the logon and bank tables are replaced and closed here; the cash-up
            // reopens its own.
            bCashUpInitialised = false;
            sqlInterface = new SqlInterface();
            sqlInterface.sSqlPFXINIPath = ".";

            try
            {
                sqlInterface.SQLOpenConnection();
            }
            catch (Exception excSql)
            {
                return excSql.Message;
            }

            // This check runs only after connecting, so its early exit has to close the connection
            // itself.
            if (sLoggedInUser.Trim().Equals(string.Empty))
            {
                sqlInterface.SqlCloseConnection();
                return "User not logged in";
            }

            // Get the Nexus user id and Bank Code from the logged-in user
            SYSLOGON = new Syslogon(ref sqlInterface);
            SYSBANK = new Sysbank(ref sqlInterface);
            try
            {

                SYSLOGON.Open();
                SYSBANK.Open();
            }
            catch (Exception excOpen)
            {
                // Open failures are logged to dtErrors under INVREC100. The check below uses
                // INVREC101 for tables that opened but report a table number below 1.
                AddError(ref dtErrors, "INVREC100", "System error", "Cannot open Nexus Tables:" + excOpen.Message, "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCreateReceipt: Cannot open Nexus Tables:" + excOpen.Message);
                sqlInterface.SqlCloseConnection();
                return "ZALROTIXCreateReceipt: Cannot open Nexus Tables: " + excOpen.Message;
            }

            if (SYSBANK.TableNumber() < 1 || SYSLOGON.TableNumber() < 1)
            {
                AddError(ref dtErrors, "INVREC101", "System error", "Cannot open Nexus Tables", "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCreateReceipt: Cannot open Nexus Tables");
                sqlInterface.SqlCloseConnection();
                return "ZALROTIXCreateReceipt: Cannot open Nexus Tables";

            }

            SYSLOGON.Clear();
            SYSLOGON.LOGNAME = sLoggedInUser;
            // Find reports a match through the shared FOUND flag rather than a return value; the
            // bank lookup below reuses the same flag.
            SYSLOGON.Find(ref FOUND, 1, 1);
            if (!FOUND)
            {
                SYSLOGON.Close();
                SYSBANK.Close();
                sqlInterface.SqlCloseConnection();
                return "Nexus user not found: " + sLoggedInUser;
            }

            SYSBANK.Clear();
            // The bank is the user's default bank, so a user whose DEFAULT_BANK has no SYSBANK row
            // cannot create a receipt.
            SYSBANK.BANK_CODE = SYSLOGON.DEFAULT_BANK;
            SYSBANK.Find(ref FOUND, 1, 1);
            if (!FOUND)
            {
                SYSLOGON.Close();
                SYSBANK.Close();
                sqlInterface.SqlCloseConnection();
                return "Nexus bank not found: " + SYSLOGON.DEFAULT_BANK;
               }

            // The receipts component gets the connection string, not the open connection, and
            // opens its own, which is closed again once the receipt is made.
            arReceipts = new ETARReceiptsX64.ARReceiptsX64(sqlInterface.sSqlConnectionString, 0);
            // sReturn is a field, and the component's result is passed back to the caller
            // unchanged.
            sReturn = arReceipts.CreateReceipt(sLoggedInUser, sDebtor, sReference, dtTmeReceiptDate, sOrderNumber, sInvoiceNumber, dcAmount, bApplyToOldest, sCreditCard, SYSBANK.BANK_CODE);
            // This closes the connection the component opened from the connection string, before
            // this method's own tables and connection are closed.
            arReceipts.sqlinterface.SqlCloseConnection();
            invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCreateReceipt - LogPoint: 59999");
            SYSLOGON.Close();
            SYSBANK.Close();
            sqlInterface.SqlCloseConnection();
            return sReturn;
        }
    }
}
