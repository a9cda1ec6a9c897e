/*
 * Uploads point-of-sale sales, refunds, shift cash-ups and single payments to Nexus, and loads
 * products with their current Nexus discount prices. ImportSale splits a sale into a sale part and
 * a refund part. The sale part becomes an invoice plus receipts in ImportSaleInternal, and the
 * refund part becomes a credit note in ImportRefundInternal. A SaleStateTracker passed through
 * these calls holds the upload state of each part, the Nexus invoice and credit numbers, and the
 * IDs of uploaded payments. It is saved after each step, so a retried sale resumes where it
 * stopped. Initialize must run before LoadProducts or a refund import, because both open their SQL
 * connection with the ini path it stores.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using NexusPosSyncServiceCommon;
// Existco.Logging is the service's logging library, Valtatia.Logging in NexusPosSyncServiceCommon.
using Existco = Valtatia;

namespace NexusPosSyncServiceInterface_v10
{
    /// <summary>
    /// Nexus implementation of NexusInterface. Apart from the ini path, it keeps no state between
    /// calls. Each upload method creates its own Nexus objects and, where it logs in, pairs the
    /// login with a logout in a finally block.
    /// </summary>
    public class NexusInterfaceImpl : NexusInterface
    {
        /// <summary>
        /// Ini path given to Initialize and assigned to sSqlPFXINIPath before each SQL connection
        /// is opened. It is null until Initialize runs.
        /// </summary>
        private string m_strIniFile;

        public NexusInterfaceImpl()
        {
        }

        /// <summary>
        /// Only stores the path. No connection is opened or checked here, so a bad path shows up
        /// later, when SQLOpenConnection fails.
        /// </summary>
        public override void Initialize(string strIniFile)
        {
            m_strIniFile = strIniFile;
        }

        /// <summary>
        /// Each part is uploaded only when its tracker state is not FullyUploaded, so calling this
        /// again for the same sale skips work already done. An exception is recorded on nlLog and
        /// rethrown, and any tracker states saved before the failure stay saved.
        /// </summary>
        public override void ImportSale(Sale sSale, SaleStateTracker sstTracker, NexusLog nlLog, string strNexusUser)
        {
            // The full sale is put on the log before any upload, so it is there even when a later
            // step throws.
            nlLog.PosData.FullSale = sSale;

            try
            {
                sstTracker.Save();

                // Item1 is the sale part and Item2 the refund part. Either may be null, and each
                // is handled on its own below.
                var splitSale =  sSale.SplitSaleRefund();

                if (splitSale.Item1 != null)
                {
                    if (sstTracker.SaleUploadState != PosUploadState.FullyUploaded)
                    {
                        ImportSaleInternal(splitSale.Item1, strNexusUser, nlLog, sstTracker);
                    }
                    else
                    {
                        Existco.Logging.Log.LogDebug("Sale is already fully uploaded to Nexus, ignoring");
                    }
                }
                else
                {
                    Existco.Logging.Log.LogDebug("No sale data to upload to Nexus");

                    // With no sale part, the sale side is marked FullyUploaded so later retries do not keep
                    // checking for it.
                    sstTracker.SaleUploadState = PosUploadState.FullyUploaded;
                    sstTracker.Save();
                }

                if (splitSale.Item2 != null)
                {
                    if (sstTracker.RefundUploadState != PosUploadState.FullyUploaded)
                    {
                        // When refunds are disabled, the refund state is left unchanged rather
                        // than set to FullyUploaded, so a later call made with refunds enabled
                        // would still upload it.
                        if (SettingsStore.Instance.NexusEnableRefunds)
                        {
                            ImportRefundInternal(splitSale.Item2, nlLog, sstTracker);
                        }
                        else
                        {
                            Existco.Logging.Log.LogWarning("Nexus - Refund defined, but refunds disabled. Ignoring refund.");
                        }
                    }
                    else
                    {
                        Existco.Logging.Log.LogDebug("Refund is already fully uploaded to Nexus, ignoring");
                    }
                }
                else
                {
                    // With no refund part, the refund side is marked FullyUploaded in the same way as an
                    // empty sale part.
                    sstTracker.RefundUploadState = PosUploadState.FullyUploaded;
                    sstTracker.Save();
                }

                // The invoice number takes priority. A sale with invoice 1234 and a credit note
                // gets 1234, and a refund-only sale gets the credit note number. The value is null
                // when the tracker holds neither, for example a refund skipped because refunds are
                // disabled.
                sSale.ExternalSaleID = sstTracker.NexusInvoiceNo ?? sstTracker.NexusRefundNo;
            }
            catch (Exception e)
            {
                // The exception details are copied to the Nexus log before the bare throw rethrows
                // the exception with its original stack trace.
                nlLog.ExceptionType = e.GetType().Name;
                nlLog.ExceptionMessage = e.Message;
                nlLog.StackTrace = e.StackTrace;
                throw;
            }
        }

        /// <summary>
        /// Sends the shift's cash and EFT differences to Nexus in one CashUp call. Nexus is
        /// contacted only when at least one difference is non-zero: Cash=0.00 and EFT=-2.50 still
        /// cashes up, while 0.00 and 0.00 returns without logging in.
        /// </summary>
        public override void ImportShift(Shift sShift, string strNexusUser)
        {
            FennoRel.Invoice IOInvoice = new FennoRel.Invoice();

            Existco.Logging.Log.LogDebug("Nexus - Importing shift: Cash=" + sShift.CashDifference.ToString("C2")
                + ", EFT=" + sShift.EftDifference.ToString("C2"));

            // The log folder is prepared before its path is handed to the invoice object.
            NexusLog.PrepareLogFolder();
            IOInvoice.LogPath = NexusLog.NexusLogPath;

            if (sShift.CashDifference != Decimal.Zero || sShift.EftDifference != Decimal.Zero)
            {
                var strRetVal = IOInvoice.NexusLogin(strNexusUser);
                // The login reply must be "OK", compared case-insensitively. Any other reply
                // becomes the NexusException message. No logout is attempted, because the try
                // block has not been entered yet.
                if (!strRetVal.Equals("OK", StringComparison.OrdinalIgnoreCase))
                {
                    Existco.Logging.Log.LogDebug("Nexus - Failed to log in: " + strRetVal);
                    throw new NexusException(strRetVal);
                }

                try
                {
                    strRetVal = IOInvoice.CashUp(sShift.CashDifference, sShift.EftDifference);
                    // An empty or null reply counts as success, the same as "OK".
                    if (!String.IsNullOrEmpty(strRetVal) && !strRetVal.Equals("OK", StringComparison.OrdinalIgnoreCase))
                    {
                        Existco.Logging.Log.LogDebug("Nexus - Failed to cash up: " + strRetVal);
                        throw new NexusException(strRetVal);
                    }
                }
                finally
                {
                    IOInvoice.NexusLogout(strNexusUser);
                }
            }
            else
            {
                Existco.Logging.Log.LogDebug("Nexus - Nothing to cash up, returning succcess.");
            }
        }

        /// <summary>
        /// Loads the filtered product list through NexusProduct.LoadAll, then asks Nexus for each
        /// product's discount price. The progress callback gets (done, total) at the start, after
        /// every tenth product and at the end. With 25 products the calls are (0,25), (10,25),
        /// (20,25), (25,25); with 20 products the final (20,20) is reported twice.
        /// </summary>
        public override List<NexusProduct> LoadProducts(System.Data.SqlClient.SqlConnection scConnection, int intNexusPriceLevel,
                                                        List<string> lstNexusProductStatusFilter, bool blnNexusProductStatusFilterInvert,
                                                        List<string> lstNexusProductTypeFilter, bool blnNexusProductTypeFilterInvert,
                                                        string strNexusProductWarehouseCodeFilter, NexusProductBarcodePrefixSourceEnum npbpseBarocdePrefixSource,
                                                        Action<int, int> aProgressCallback = null)
        {
            FennoRel.Order IOOrder = new FennoRel.Order();
            List<NexusProduct> nexusProducts = NexusProduct.LoadAll(scConnection, intNexusPriceLevel, lstNexusProductStatusFilter,
                                                                    blnNexusProductStatusFilterInvert, lstNexusProductTypeFilter, blnNexusProductTypeFilterInvert,
                                                                    strNexusProductWarehouseCodeFilter, npbpseBarocdePrefixSource);

            //Calculate the new prices in Nexus
            Brarara.SqlInterface NexusSQL = new Brarara.SqlInterface();
            // The connection is opened with the ini path from Initialize. If Initialize has not
            // run, the path is null.
            NexusSQL.sSqlPFXINIPath = m_strIniFile;
            if (!NexusSQL.SQLOpenConnection())
            {
                throw new NexusException("SQLOpenConnection failed.");
            }

            // Called once, with the connection just opened, before the loop of GetDiscountPrice
            // calls.
            IOOrder.ZALROTIXGetDiscPrice_Initialise(ref NexusSQL);

            //Report progress
            if (aProgressCallback != null)
            {
                aProgressCallback(0, nexusProducts.Count);
            }

            int i = 0;
            foreach (NexusProduct nexusProduct in nexusProducts)
            {
                //Get discount
                decimal fNexusPrice = IOOrder.GetDiscountPrice(SettingsStore.Instance.NexusDiscountDebtor,
                                                               SettingsStore.Instance.NexusWarehouseCode,
                                                               nexusProduct.Code,
                                                               1M,
                                                               DateTime.Now.Date.AddHours(12));

                // The loaded price is replaced only when the gap exceeds 0.01. For example, 10.00
                // against 10.005 keeps 10.00, and 10.00 against 9.50 becomes 9.50. A gap of
                // exactly 0.01 is kept.
                if (Convert.ToDouble(Math.Abs(nexusProduct.SpecialPriceExTax - fNexusPrice)) > 0.01)
                {
                    nexusProduct.SpecialPriceExTax = fNexusPrice;
                }

                i++;
                if ((i % 10) == 0 && aProgressCallback != null)
                {
                    aProgressCallback(i, nexusProducts.Count);
                }
            }

            //Report final result
            if (aProgressCallback != null)
            {
                aProgressCallback(i, nexusProducts.Count);
            }

            NexusSQL.SqlCloseConnection();

            return nexusProducts;
        }

        /// <summary>
        /// Uploads one payment as a receipt against a given Nexus invoice number, outside
        /// ImportSale. No SaleStateTracker is read or updated here, so the caller must avoid
        /// uploading the same payment twice.
        /// </summary>
        public override void UploadSinglePayment(System.Data.SqlClient.SqlConnection scConnection, Sale sSale, string strNexusUser, string strInvoiceNo, Payment pPayment)
        {
            FennoRel.Invoice IOInvoice = new FennoRel.Invoice();

            NexusLog.PrepareLogFolder();
            IOInvoice.LogPath = NexusLog.NexusLogPath;

            PaymentPair ppPayment = ConvertPayment(sSale, pPayment);

            var strRetVal = IOInvoice.NexusLogin(strNexusUser);
            
            if (!strRetVal.Equals("OK", StringComparison.OrdinalIgnoreCase))
            {
                Existco.Logging.Log.LogDebug("Nexus - Failed to log on: " + strRetVal);
                throw new NexusException(strRetVal);
            }

            try
            {
                strRetVal = IOInvoice.CreateReceipt(ppPayment.Nexus.Debtor, ppPayment.Nexus.Reference, ppPayment.Nexus.TmeReceiptDate, ppPayment.Nexus.OrderNumber,
                                                    strInvoiceNo, ppPayment.Nexus.Amount, ppPayment.Nexus.ApplyToOldest, ppPayment.Nexus.CreditCard);

                // Besides an empty reply or "OK", a reply starting with "Nexus bank not found:" is
                // accepted without an exception, so the call returns normally even though that
                // receipt was not confirmed as applied.
                if (!String.IsNullOrEmpty(strRetVal) && !strRetVal.Equals("OK", StringComparison.OrdinalIgnoreCase) && !strRetVal.StartsWith("Nexus bank not found:"))
                {
                    Existco.Logging.Log.LogDebug("Nexus - Failed to apply payment.");
                    throw new NexusException(strRetVal);
                }
            }
            finally
            {
                //Log out
                IOInvoice.NexusLogout(strNexusUser);
            }
        }

        #region "Sale"

        /// <summary>
        /// Creates the Nexus invoice for the sale part, then one receipt per POS payment, between a
        /// login and a logout. It returns the Nexus invoice number. This is either the number just
        /// created or, when the state is already PartiallyUploaded, the one saved on the tracker.
        /// </summary>
        private static string ImportSaleInternal(Sale sSale, string strNexusUser, NexusLog nlLog, SaleStateTracker sstTracker)
        {
            FennoRel.Invoice IOInvoice = new FennoRel.Invoice();
            nlLog.PosData.Sale = sSale;

            NexusLog.PrepareLogFolder();
            IOInvoice.LogPath = NexusLog.NexusLogPath;

            var strErrorMessage = IOInvoice.NexusLogin(strNexusUser);
            // Log files are gathered before the login reply is checked, so a failed login still
            // has its files added to the log.
            nlLog.AddLogFiles();

            if (!strErrorMessage.Equals("OK", StringComparison.OrdinalIgnoreCase))
            {
                Existco.Logging.Log.LogDebug("Nexus - Failed to log on: " + strErrorMessage);
                throw new NexusException(strErrorMessage);
            }

            string strInvoiceNo;

            try
            {
                // Payments are converted before the invoice is imported, so a payment that fails
                // to convert throws before anything is created in Nexus.
                List<PaymentPair> lstPayments = ConvertPayments(sSale);

                // The invoice is created only from NotUploaded. PartiallyUploaded means the invoice exists
                // and only payments may be left, so creating it again would duplicate it.
                if (sstTracker.SaleUploadState == PosUploadState.NotUploaded)
                {
                    var invoice = ConvertInvoice(sSale);
                    // The log keeps a copy made before ImportInvoice is called, as a separate
                    // snapshot of what was sent.
                    nlLog.NexusData.Invoice = invoice.Copy();

                    Existco.Logging.Log.LogDebug("Importing sale invoice into Nexus...");

                    var ds = IOInvoice.ImportInvoice(invoice);
                    nlLog.AddLogFiles();

                    nlLog.NexusData.InvoiceResult = ds.Copy();

                    //Check for errors
                    if (ds.Tables.Contains("Errors") && ds.Tables["Errors"].Rows.Count > 0)
                    {
                        Existco.Logging.Log.LogDebug("Nexus - Failed to import invoice.");
                        throw new NexusException("Failed to import order.", NexusError.LoadErrors(ds.Tables["Errors"]).ToArray());
                    }

                    //Process return values
                    strInvoiceNo = Conversions.ToString(ds.Tables["ARTRANS"].Rows[0]["TRAN_NO"]);

                    Existco.Logging.Log.LogDebug($"Nexus invoice #: {strInvoiceNo}");

                    // The invoice number and the PartiallyUploaded state are saved together, right after
                    // the invoice exists. A crash during the payments then resumes with this
                    // number.
                    sstTracker.NexusInvoiceNo = strInvoiceNo;
                    sstTracker.SaleUploadState = PosUploadState.PartiallyUploaded;
                    sstTracker.Save();
                }
                else
                {
                    // Resume path: the invoice number comes from the tracker, which saved it
                    // together with PartiallyUploaded.
                    strInvoiceNo = sstTracker.NexusInvoiceNo;
                    Existco.Logging.Log.LogDebug($"Sale invoice already uploaded in Nexus. Ignoring. Nexus invoice #: {strInvoiceNo}");
                }

                nlLog.NexusData.InvoiceNo = strInvoiceNo;
                nlLog.NexusData.PaymentResults = new List<string>();
                // The log records every converted payment, including ones skipped below as already
                // uploaded.
                nlLog.NexusData.Payments = lstPayments.Select(pp => pp.Nexus).ToList();

                if (SettingsStore.Instance.NexusEnablePayments)
                {
                    //Apply payments
                    foreach (PaymentPair ppPayment in lstPayments)
                    {
                        //Only upload payments that has not already been uploaded
                        //(this allows us to recover from a service crash where the
                        //service crashed half way through uploading the payments...
                        //if this happens we want to skip the already uploaded ones)
                        if (!sstTracker.SalePaymentsUploaded.Contains(ppPayment.Pos.ID))
                        {
                            Existco.Logging.Log.LogDebug("Importing sale payment to Nexus...");

                            strErrorMessage = IOInvoice.CreateReceipt(ppPayment.Nexus.Debtor, ppPayment.Nexus.Reference,
                                                                      ppPayment.Nexus.TmeReceiptDate, ppPayment.Nexus.OrderNumber,
                                                                      strInvoiceNo, ppPayment.Nexus.Amount,
                                                                      ppPayment.Nexus.ApplyToOldest, ppPayment.Nexus.CreditCard);
                            nlLog.AddLogFiles();

                            // The reply is logged before it is checked, so a rejected payment's
                            // message is kept too.
                            nlLog.NexusData.PaymentResults.Add(strErrorMessage);

                            // A rejection throws with the sale still PartiallyUploaded. Payments
                            // already recorded on the tracker are skipped on the retry, and the
                            // rejected one is sent again.
                            if (!String.IsNullOrEmpty(strErrorMessage) && !strErrorMessage.Equals("OK", StringComparison.OrdinalIgnoreCase)
                                && !strErrorMessage.StartsWith("Nexus bank not found:"))
                            {
                                Existco.Logging.Log.LogDebug("Nexus - Failed to apply payment.");
                                throw new NexusException(strErrorMessage);
                            }

                            Existco.Logging.Log.LogDebug($"Sale payment successfully imported to Nexus. POS payment ID: {ppPayment.Pos.ID}");

                            // Each payment ID is saved right after its receipt succeeds. A crash
                            // between two receipts therefore repeats at most the receipt that was
                            // in progress.
                            sstTracker.SalePaymentsUploaded.Add(ppPayment.Pos.ID);
                            sstTracker.Save();
                        }
                        else
                        {
                            Existco.Logging.Log.LogDebug($"Sale payment already uploaded in Nexus. Ignoring. POS payment ID: {ppPayment.Pos.ID}");
                        }
                    }
                }

                // The sale is marked FullyUploaded even when payments are disabled. Payments skipped that
                // way are not sent by a later retry of this sale.
                sstTracker.SaleUploadState = PosUploadState.FullyUploaded;
                sstTracker.Save();
            }
            finally
            {
                //Log out
                IOInvoice.NexusLogout(strNexusUser);
                nlLog.AddLogFiles();
            }

            return strInvoiceNo;
        }

        /// <summary>
        /// Creates the credit note for the refund lines. Unlike the sale, this has no payment step,
        /// so the state goes straight from NotUploaded to FullyUploaded.
        /// </summary>
        private string ImportRefundInternal(Sale sSale, NexusLog nlLog, SaleStateTracker sstTracker)
        {
            // The credit object is created only after the connection opens. Its initialise call
            // must return "OK", and any other reply is thrown as the exception message.
            FennoRel.Credit IOCredit;
            Brarara.SqlInterface NexusSQL = new Brarara.SqlInterface();

            NexusSQL.sSqlPFXINIPath = m_strIniFile;
            nlLog.PosData.Refund = sSale;

            NexusLog.PrepareLogFolder();

            if (!NexusSQL.SQLOpenConnection())
            {
                throw new NexusException("SQLOpenConnection failed.");
            }

            IOCredit = new FennoRel.Credit();
            string strErrorMessage = IOCredit.ETCredit_Initialise(ref NexusSQL);
            if (!strErrorMessage.Equals("OK", StringComparison.OrdinalIgnoreCase))
            {
                Existco.Logging.Log.LogDebug("Nexus - Failed to initialize credit class: " + strErrorMessage);
                throw new NexusException(strErrorMessage);
            }

            try
            {
                string strCreditNo;

                // Only NotUploaded imports a credit note. Any other state reuses NexusRefundNo
                // from the tracker.
                if (sstTracker.RefundUploadState == PosUploadState.NotUploaded)
                {
                    var creditNote = ConvertRefund(sSale);
                    nlLog.NexusData.Refund = creditNote.Copy();

                    Existco.Logging.Log.LogDebug("Importing refund credit note into Nexus...");

                    // No NexusLogin or NexusLogout is made on this path. IOCredit was initialised
                    // with the opened SQL connection instead.
                    var ds = IOCredit.ImportCredit(creditNote);

                    nlLog.NexusData.RefundResult = ds.Copy();

                    //Check for errors
                    if (ds.Tables.Contains("Errors") && ds.Tables["Errors"].Rows.Count > 0)
                    {
                        Existco.Logging.Log.LogDebug("Nexus - Failed to import credit note.");
                        throw new NexusException("Failed to import credit note.", NexusError.LoadErrors(ds.Tables["Errors"]).ToArray());
                    }

                    //Process return values
                    strCreditNo = Conversions.ToString(ds.Tables["ARTRANS"].Rows[0]["TRAN_NO"]);

                    Existco.Logging.Log.LogDebug($"Nexus credit note #: {strCreditNo}");

                    // The number and the FullyUploaded state are saved together, so a retry never imports
                    // the same credit note twice.
                    sstTracker.NexusRefundNo = strCreditNo;
                    sstTracker.RefundUploadState = PosUploadState.FullyUploaded;
                    sstTracker.Save();
                }
                else
                {
                    strCreditNo = sstTracker.NexusRefundNo;
                    Existco.Logging.Log.LogDebug($"Refund credit note already uploaded in Nexus. Ignoring. Nexus refund #: {strCreditNo}");
                }

                return strCreditNo;
            }
            finally
            {
                // The connection is closed on success and on any exception thrown inside the try
                // block.
                NexusSQL.SqlCloseConnection();
            }
        }

        /// <summary>
        /// Builds a StockInvoice with one HEADER row and one DETAIL row per sale line with non-zero
        /// units. Tax comes from the POS (CALCULATETAX "N"), and line numbers are supplied by the
        /// POS (SUPPLIED_LINE_NUMBERS "Y").
        /// </summary>
        private static StockInvoice ConvertInvoice(Sale sSale)
        {
            var siInvoice = new StockInvoice();
            var hHeaderRow = siInvoice.HEADER.NewHEADERRow();
            hHeaderRow.UPDATE_INVOICE = true;
            hHeaderRow.INC_PRICE = @"Y";
            hHeaderRow.INC_WAREHOUSE = @"Y";
            hHeaderRow.CUSTOMER_SPECIFIC = @"N";
            hHeaderRow.ADDRESS_TYPE = @"N";
            hHeaderRow.DELIV_NUM = Decimal.Zero;
            hHeaderRow.SUPPLIED_LINE_NUMBERS = @"Y";
            hHeaderRow.CALCULATETAX = "N";
            hHeaderRow.WEBORDERID = Decimal.Zero;

            // The lookup helpers may return null, and null is stored as an empty string. The same
            // applies to branch, sales branch and contact.
            hHeaderRow.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
            hHeaderRow.BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusBranchCodeSource, SettingsStore.Instance.NexusBranchCode) ?? string.Empty;
            hHeaderRow.SALES_BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusSalesBranchCodeSource, SettingsStore.Instance.NexusSalesBranchCode) ?? string.Empty;

            hHeaderRow.DATE_RAISED = sSale.SaleTimestamp;
            // CUST_ORDER is the configured prefix followed by the sale ID. With prefix "POS" and
            // sale 123 it is "POS123", and every detail row repeats it.
            hHeaderRow.CUST_ORDER = SettingsStore.Instance.NexusCustOrderPrefix + sSale.SaleID.ToString();
            // Notes are cut to the column's MaxLength. With a limit of 60, a 75-character note
            // keeps its first 60 characters.
            hHeaderRow.COMMENT1 = LimitString(sSale.Notes ?? string.Empty, siInvoice.HEADER.COMMENT1Column.MaxLength);
            hHeaderRow.COMMENT2 = string.Empty;
            hHeaderRow.CONTACT = modNexusFunctions.GetContact(sSale, SettingsStore.Instance.NexusOrderContactSource) ?? string.Empty;
            hHeaderRow.SALESMAN = string.Empty;
            hHeaderRow.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
            hHeaderRow.EXCHANGE_RATE = Decimal.One;
            hHeaderRow.DISC_PERCENT = Decimal.Zero;
            hHeaderRow.AGE = 0;
            hHeaderRow.SPARE_NUM_1 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_2 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_3 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_4 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_5 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_6 = Decimal.Zero;
            hHeaderRow.SPARE_DATE_1 = DateTime.MinValue;

            siInvoice.HEADER.Rows.Add(hHeaderRow);

            //The PLUs in POS and Nexus must be the same

            int intCounter = 1;
            foreach (var sLine in sSale.SaleLines)
            {
                // Zero-unit lines are skipped without using up a line number. Lines with 2, 0 and
                // 1 units become LINE_NUMBER 1 and 2.
                if (sLine.Units != Decimal.Zero)
                {
                    var dDetailRow = siInvoice.DETAIL.NewDETAILRow();

                    dDetailRow.CUST_ORDER = SettingsStore.Instance.NexusCustOrderPrefix + sSale.SaleID.ToString();
                    dDetailRow.LINE_NUMBER = new decimal(intCounter);
                    dDetailRow.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
                    // Detail rows take NexusBranchCode as configured, while the header resolves
                    // its branch through GetBranch.
                    dDetailRow.BRANCH = SettingsStore.Instance.NexusBranchCode;
                    dDetailRow.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
                    dDetailRow.ITEM = sLine.ProductPLU;
                    dDetailRow.DESCRIPTION = sLine.ProductDescription;
                    dDetailRow.QUANTITY = sLine.Units;
                    dDetailRow.PRICE_CODE = new decimal(SettingsStore.Instance.NexusPriceLevel);
                    // PRICE is the discounted unit price excluding tax, and TAX is the discounted
                    // tax for the whole line, which Nexus uses as given because CALCULATETAX is
                    // "N".
                    dDetailRow.PRICE = sLine.DiscountedPricePerUnitExTax;
                    dDetailRow.TAX = sLine.DiscountedLineTotalTax;
                    dDetailRow.MISC_UNIT_COST = Decimal.Zero;
                    dDetailRow.DISC_PERCENT = Decimal.Zero;
                    dDetailRow.SPARE_NUM_1 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_2 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_3 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_4 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_5 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_6 = Decimal.Zero;
                    dDetailRow.SPARE_DATE_1 = DateTime.MinValue;

                    siInvoice.DETAIL.Rows.Add(dDetailRow);

                    intCounter++;
                }
            }

            return siInvoice;
        }

        #endregion

        #region "Refunds"

        /// <summary>
        /// Builds a CreditNote from the refund part, with the same header defaults as
        /// ConvertInvoice. It uses the credit order prefix and adds SUB_SET_NUM "0" and
        /// UPDATE_CREDIT_NOTE.
        /// </summary>
        private static CreditNote ConvertRefund(Sale sSale)
        {
            var cnCreditNote = new CreditNote();
            var hHeaderRow = cnCreditNote.HEADER.NewHEADERRow();
            hHeaderRow.SUB_SET_NUM = "0";
            hHeaderRow.UPDATE_CREDIT_NOTE = true;
            hHeaderRow.INC_PRICE = @"Y";
            hHeaderRow.INC_WAREHOUSE = @"Y";
            hHeaderRow.CUSTOMER_SPECIFIC = @"N";
            hHeaderRow.ADDRESS_TYPE = @"N";
            hHeaderRow.DELIV_NUM = Decimal.Zero;
            hHeaderRow.SUPPLIED_LINE_NUMBERS = @"Y";
            hHeaderRow.CALCULATETAX = "N";
            hHeaderRow.WEBORDERID = Decimal.Zero;

            hHeaderRow.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
            hHeaderRow.BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusBranchCodeSource, SettingsStore.Instance.NexusBranchCode) ?? string.Empty;
            hHeaderRow.SALES_BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusSalesBranchCodeSource, SettingsStore.Instance.NexusSalesBranchCode) ?? string.Empty;

            hHeaderRow.DATE_RAISED = sSale.SaleTimestamp;
            hHeaderRow.CUST_ORDER = SettingsStore.Instance.NexusCustOrderCreditPrefix + sSale.SaleID.ToString();
            hHeaderRow.COMMENT1 = LimitString(sSale.Notes ?? string.Empty, cnCreditNote.HEADER.COMMENT1Column.MaxLength);
            hHeaderRow.COMMENT2 = string.Empty;
            hHeaderRow.CONTACT = modNexusFunctions.GetContact(sSale, SettingsStore.Instance.NexusOrderContactSource) ?? string.Empty;
            hHeaderRow.SALESMAN = string.Empty;
            hHeaderRow.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
            hHeaderRow.EXCHANGE_RATE = Decimal.One;
            hHeaderRow.DISC_PERCENT = Decimal.Zero;
            hHeaderRow.AGE = 0;
            hHeaderRow.SPARE_NUM_1 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_2 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_3 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_4 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_5 = Decimal.Zero;
            hHeaderRow.SPARE_NUM_6 = Decimal.Zero;
            hHeaderRow.SPARE_DATE_1 = DateTime.MinValue;

            cnCreditNote.HEADER.Rows.Add(hHeaderRow);

            //The PLUs in POS and Nexus must be the same

            int intCounter = 1;
            foreach (var slLine in sSale.SaleLines)
            {
                if (slLine.Units != Decimal.Zero)
                {
                    var dDetailRow = cnCreditNote.DETAIL.NewDETAILRow();

                    dDetailRow.SUB_SET_NUM = "0";
                    dDetailRow.CUST_ORDER = SettingsStore.Instance.NexusCustOrderCreditPrefix + sSale.SaleID.ToString();
                    dDetailRow.LINE_NUMBER = new decimal(intCounter);
                    dDetailRow.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
                    dDetailRow.BRANCH = SettingsStore.Instance.NexusBranchCode;
                    dDetailRow.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
                    dDetailRow.ITEM = slLine.ProductPLU;
                    dDetailRow.DESCRIPTION = slLine.ProductDescription;
                    // Quantity and tax are negated while PRICE is not. A line with Units -2 and
                    // tax -3.00 becomes QUANTITY 2 and TAX 3.00 at the same unit price.
                    dDetailRow.QUANTITY = -slLine.Units;
                    dDetailRow.PRICE_CODE = new decimal(SettingsStore.Instance.NexusPriceLevel);
                    dDetailRow.PRICE = slLine.DiscountedPricePerUnitExTax;
                    dDetailRow.TAX = -slLine.DiscountedLineTotalTax;
                    dDetailRow.MISC_UNIT_COST = Decimal.Zero;
                    dDetailRow.DISC_PERCENT = Decimal.Zero;
                    // Whether refunded stock goes back into stock follows the
                    // NexusRefundReturnToStock setting, applied to every line alike.
                    dDetailRow.RETURN_STOCK = SettingsStore.Instance.NexusRefundReturnToStock ? "Y" : "N";
                    dDetailRow.SPARE_NUM_1 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_2 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_3 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_4 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_5 = Decimal.Zero;
                    dDetailRow.SPARE_NUM_6 = Decimal.Zero;
                    dDetailRow.SPARE_DATE_1 = DateTime.MinValue;

                    cnCreditNote.DETAIL.Rows.Add(dDetailRow);

                    intCounter++;
                }
            }

            return cnCreditNote;
        }
        #endregion

        #region "Payments"

        /// <summary>
        /// Keeps each POS payment next to the NexusPayment built from it. The POS side supplies the
        /// ID tracked in SalePaymentsUploaded, and the Nexus side supplies the receipt fields.
        /// </summary>
        private class PaymentPair
        {
            public Payment Pos;
            public NexusPayment Nexus;

            public PaymentPair(Payment pPos, NexusPayment npNexus)
            {
                Pos = pPos;
                Nexus = npNexus;
            }
        }

        /// <summary>
        /// One pair per payment, in the sale's order. A sale without payments gives an empty list,
        /// so no receipts are made and the sale still ends FullyUploaded.
        /// </summary>
        private static List<PaymentPair> ConvertPayments(Sale sSale)
        {
            List<PaymentPair> lstPayments = new List<PaymentPair>();

            foreach (var pPayment in sSale.Payments)
            {
                lstPayments.Add(ConvertPayment(sSale, pPayment));
            }

            return lstPayments;
        }

        private static PaymentPair ConvertPayment(Sale sSale, Payment pPayment)
        {
            return new PaymentPair(pPayment, new NexusPayment(sSale, pPayment));
        }

        #endregion

        /// <summary>
        /// Cuts a string to at most intLimit characters, leaving shorter ones as they are. A null
        /// string throws, which is why the callers pass Notes ?? string.Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static string LimitString(string strString, int intLimit)
        {
            return strString.Length > intLimit ? strString.Substring(0, intLimit) : strString;
        }
    }
}
