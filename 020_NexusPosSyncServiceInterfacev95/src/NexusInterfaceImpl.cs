/*
 * Pushes point-of-sale sales, refunds, shift cash-ups and product price refreshes into an
 * accounting backend through the Invoice, Credit and Order classes. ImportSale splits a sale into
 * its sale and refund parts and routes them to ImportSaleInternal and ImportRefundInternal. Those
 * methods record progress in a SaleStateTracker and save it after each accepted step, so a retried
 * upload resumes without sending again the invoice, credit note or payments already accepted.
 * ConvertInvoice, ConvertRefund and ConvertPayments build the request data from the sale and from
 * SettingsStore values. Methods that use Invoice log in first and log out in a finally block.
 * LoadProducts and ImportRefundInternal open a SqlInterface connection using the INI path stored
 * by Initialize, so Initialize must run before either of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Brarara;
using MidaLix;
using NexusPosSyncServiceCommon;
using static NexusPosSyncServiceCommon.modNexusFunctions;
// Existco.Logging is the service's logging library, Valtatia.Logging in NexusPosSyncServiceCommon.
using Existco = Valtatia;


namespace NexusPosSyncServiceInterface_v9_5
{
    public class NexusInterfaceImpl : NexusInterface
    {
        /// <summary>
        /// INI path handed to each SqlInterface this class creates. It stays null until Initialize
        /// is called.
        /// </summary>
        private string m_strIniFile;

        public NexusInterfaceImpl(): base()
        {
        }

        public override void Initialize(string strIniFile)
        {
            m_strIniFile = strIniFile;
        }

        /// <summary>
        /// The sale part is handled before the refund part, so an exception while uploading the
        /// sale stops the refund from being attempted in that call. Both parts are skipped once the
        /// tracker marks them FullyUploaded, which makes repeated calls for the same sale harmless.
        /// </summary>
        public override void ImportSale(Sale sSale, SaleStateTracker sstTracker, NexusLog nlLog, string strNexusUser)
        {
            nlLog.PosData.FullSale = sSale;

            try {
                sstTracker.Save();

                // Either element of the returned tuple may be null. A sale with only a refund
                // yields a null scSale, and the else branches below handle that case.
                var (scSale, scRefund) = sSale.SplitSaleRefund();

                if (scSale != null) {
                    if (sstTracker.SaleUploadState != PosUploadState.FullyUploaded) {
                        ImportSaleInternal(scSale, strNexusUser, nlLog, sstTracker);
                    } else {
                        Existco.Logging.Log.LogDebug("Sale is already fully uploaded to Nexus, ignoring");
                    }
                } else {
                    Existco.Logging.Log.LogDebug("No sale data to upload to Nexus");
                    // With no sale part, the sale state is marked FullyUploaded so later runs don't
                    // wait on it. The refund branch below does the same.
                    sstTracker.SaleUploadState = PosUploadState.FullyUploaded;
                    sstTracker.Save();
                }

                if (scRefund != null) {
                    if (sstTracker.RefundUploadState != PosUploadState.FullyUploaded) {
                        // When refunds are disabled, RefundUploadState is left unchanged. The
                        // refund is therefore picked up on a later run once refunds are enabled.
                        if (SettingsStore.Instance.NexusEnableRefunds) {
                            ImportRefundInternal(scRefund, nlLog, sstTracker);
                        } else {
                            Existco.Logging.Log.LogWarning("Nexus - Refund defined, but refunds disabled. Ignoring refund.");
                        }
                    } else {
                        Existco.Logging.Log.LogDebug("Refund is already fully uploaded to Nexus, ignoring");
                    }
                } else {
                        sstTracker.RefundUploadState = PosUploadState.FullyUploaded;
                        sstTracker.Save();
                }

                // The invoice number takes priority. A refund-only sale falls back to the credit
                // note number, and the value is null when neither was recorded.
                sSale.ExternalSaleID = sstTracker.NexusInvoiceNo ?? sstTracker.NexusRefundNo;
            } catch (Exception ex) {
                nlLog.ExceptionType = ex.GetType().Name;
                nlLog.ExceptionMessage = ex.Message;
                nlLog.StackTrace = ex.StackTrace;
                throw;
            }
        }

        /// <summary>
        /// Both the cash and EFT differences are posted in a single CashUp call inside one login
        /// session. When both differences are zero, nothing is sent and no login happens.
        /// </summary>
        public override void ImportShift(Shift sShift, string strNexusUser)
        {
            var inInvoice = new Invoice();

            Existco.Logging.Log.LogDebug("Nexus - Importing shift: Cash=" + sShift.CashDifference.ToString("C2") + ", EFT=" + sShift.EftDifference.ToString("C2"));

            // Any non-zero difference triggers the upload. For example, Cash=0.00 and EFT=-5.00
            // still logs in and cashes up.
            if (sShift.CashDifference != 0 || sShift.EftDifference != 0) {
                var strResult = inInvoice.NexusLogin(strNexusUser);
                if (!strResult.Equals("OK", StringComparison.OrdinalIgnoreCase)) {
                    Existco.Logging.Log.LogDebug("Nexus - Failed to log in: " + strResult);
                    // A failed login throws before the try block, so no logout is attempted for a
                    // session that never opened.
                    throw new NexusException(strResult);
                }
                
                try {
                    strResult = inInvoice.CashUp(sShift.CashDifference, sShift.EftDifference);
                    // An empty result counts as success, the same as "OK" in any letter case.
                    if (!String.IsNullOrEmpty(strResult) && !strResult.Equals("OK", StringComparison.OrdinalIgnoreCase)) {
                        Existco.Logging.Log.LogDebug("Nexus - Failed to cash up: " + strResult);
                        throw new NexusException(strResult);
                    }
                } finally {
                    // The logout runs whether CashUp succeeds or throws, so the session is closed
                    // on both paths.
                    inInvoice.NexusLogout(strNexusUser);
                }
            } else {
                Existco.Logging.Log.LogDebug("Nexus - Nothing to cash up, returning succcess.");
            }
        }

        /// <summary>
        /// Products are read through scConnection. A second connection is then opened through
        /// SqlInterface, using the INI file, to price each product with the debtor's discount, and
        /// SpecialPriceExTax is overwritten where it differs.
        /// </summary>
        public override List<NexusProduct> LoadProducts(SqlConnection scConnection, int intNexusPriceLevel, List<string> lstNexusProductStatusFilter, bool blnNexusProductStatusFilterInvert, List<string> lstNexusProductTypeFilter, bool blnNexusProductTypeFilterInvert, string strNexusProductWarehouseCodeFilter, NexusProductBarcodePrefixSourceEnum npbpseBarocdePrefixSource, Action<int, int> aProgressCallback = null)
        {
            var result = NexusProduct.LoadAll(scConnection, intNexusPriceLevel, lstNexusProductStatusFilter, blnNexusProductStatusFilterInvert, lstNexusProductTypeFilter, blnNexusProductTypeFilterInvert, strNexusProductWarehouseCodeFilter, npbpseBarocdePrefixSource);

            var sqlConnection = new SqlInterface();
            sqlConnection.sSqlPFXINIPath = m_strIniFile;

            if (!sqlConnection.SQLOpenConnection()) {
                throw new NexusException("SQLOpenConnection failed.");
            }

            var orOrder = new Order();
            // The Order object must be initialised with this open connection before
            // GetDiscountPrice is called in the loop.
            orOrder.ZALROTIXGetDiscPrice_Initialise(ref sqlConnection);

            // Progress is reported at the start, after every tenth product and once at the end.
            // For 25 products, the calls are (0,25), (10,25), (20,25) and (25,25). The final call
            // repeats the last value when the count is a multiple of ten.
            if (aProgressCallback != null) {
                aProgressCallback(0, result.Count);
            }

            var intProgressCount = 0;

            foreach (var np in result) {
                // The price is looked up for a quantity of 1, for the configured discount debtor
                // and warehouse, at midday of the current date.
                var oPrice = orOrder.GetDiscountPrice(SettingsStore.Instance.NexusDiscountDebtor, SettingsStore.Instance.NexusWarehouseCode, np.Code, 1.0m, DateTime.Now.Date.AddHours(12.0));

                // Differences of 0.01 or less are ignored. A stored 10.00 against a computed 9.995
                // (difference 0.005) keeps 10.00, while 9.98 (difference 0.02) replaces it.
                if (Convert.ToDouble(Math.Abs(np.SpecialPriceExTax - oPrice)) > 0.01) {
                    np.SpecialPriceExTax = oPrice;
                }

                intProgressCount++;

                if (intProgressCount % 10 == 0 && aProgressCallback != null) {
                    aProgressCallback(intProgressCount, result.Count);
                }
            }

            if (aProgressCallback != null) {
                aProgressCallback(intProgressCount, result.Count);
            }

            sqlConnection.SqlCloseConnection();

            return result;
        }

        /// <summary>
        /// Sends one POS payment as a receipt against an existing invoice number, using the same
        /// login, receipt and logout sequence as the payment loop in ImportSaleInternal.
        /// </summary>
        public override void UploadSinglePayment(SqlConnection scConnection, Sale sSale, string strNexusUser, string strInvoiceNo, Payment pPayment)
        {
            var ivInvoice = new Invoice();

            // The payment is converted before login, so a conversion error throws without opening
            // a session.
            var paPair = ConvertPayment(sSale, pPayment);
            
            var strResult = ivInvoice.NexusLogin(strNexusUser);
            if (!strResult.Equals("OK", StringComparison.OrdinalIgnoreCase)) {
                Existco.Logging.Log.LogDebug("Nexus - Failed to log on: " + strResult);
                throw new NexusException(strResult);
            }

            try {
                strResult = ivInvoice.CreateReceipt(paPair.Nexus.Debtor, paPair.Nexus.Reference, paPair.Nexus.TmeReceiptDate, paPair.Nexus.OrderNumber, strInvoiceNo, paPair.Nexus.Amount, paPair.Nexus.ApplyToOldest, paPair.Nexus.CreditCard);
                
                // Three results count as success: an empty result, "OK" in any letter case, and a
                // result starting with "Nexus bank not found:". Any other text throws.
                if (!String.IsNullOrEmpty(strResult) && !strResult.Equals("OK", StringComparison.OrdinalIgnoreCase) && !strResult.StartsWith("Nexus bank not found:")) {
                    Existco.Logging.Log.LogDebug("Nexus - Failed to apply payment.");
                    throw new NexusException(strResult);
                }
            } finally {
                ivInvoice.NexusLogout(strNexusUser);
            }
        }


        /// <summary>
        /// Keeps the POS payment, whose ID is recorded in SalePaymentsUploaded, together with the
        /// request built from it, so the loop can both skip and mark payments.
        /// </summary>
        private class PaymentPair
        {
            public Payment Pos;
            public NexusPayment Nexus;

            public PaymentPair(Payment pPos, NexusPayment npNexus)
            {
                this.Pos = pPos;
                this.Nexus = npNexus;
            }
        }

        /// <summary>
        /// Returns the transaction number of the invoice, whether it was just imported or read back
        /// from the tracker. The whole body runs inside a single login session.
        /// </summary>
        private static string ImportSaleInternal(Sale sSale, string strNexusUser, NexusLog nlLog, SaleStateTracker sstTracker)
        {
            var ivInvoice = new Invoice();
            nlLog.PosData.Sale = sSale;

            var strResult = ivInvoice.NexusLogin(strNexusUser);
            if (!strResult.Equals("OK", StringComparison.OrdinalIgnoreCase)) {
                Existco.Logging.Log.LogDebug("Nexus - Failed to log on: " + strResult);
                throw new NexusException(strResult);
            }

            string strTranNo;

            try {
                // Only a fresh sale imports the invoice. PartiallyUploaded means the invoice exists under
                // NexusInvoiceNo and only the payments are left to send.
                if (sstTracker.SaleUploadState == PosUploadState.NotUploaded) {
                    var iInvoice = ConvertInvoice(sSale);
                    nlLog.NexusData.Invoice = iInvoice;

                    var dsResult = ivInvoice.ImportInvoice(iInvoice);
                    nlLog.NexusData.InvoiceResult = dsResult;

                    // An Errors table with any rows rejects the whole import. The tracker is left
                    // at NotUploaded, so the next attempt imports again.
                    if (dsResult.Tables.Contains("Errors") && dsResult.Tables["Errors"].Rows.Count > 0) {
                        Existco.Logging.Log.LogDebug("Nexus - Failed to import invoice.");
                        throw new NexusException("Failed to import order.", NexusError.LoadErrors(dsResult.Tables["Errors"]).ToArray());
                    }

                    // The transaction number is saved with state PartiallyUploaded before any payment is
                    // sent, so a retry after a failed receipt reuses this invoice instead of
                    // importing it again.
                    strTranNo = Convert.ToString(dsResult.Tables["ARTRANS"].Rows[0]["TRAN_NO"]);
                    sstTracker.NexusInvoiceNo = strTranNo;
                    sstTracker.SaleUploadState = PosUploadState.PartiallyUploaded;
                    sstTracker.Save();
                } else {
                    strTranNo = sstTracker.NexusInvoiceNo;
                }

                nlLog.NexusData.InvoiceNo = strTranNo;
                // The result list is recreated on each call, so the log shows only this attempt's
                // receipt responses.
                nlLog.NexusData.PaymentResults = new List<string>();
                // Every payment is converted, including those already uploaded, so the logged
                // Payments list always shows the sale's full set.
                var plPayments = ConvertPayments(sSale);
                nlLog.NexusData.Payments = plPayments.Select(pp => pp.Nexus).ToList();

                if (SettingsStore.Instance.NexusEnablePayments == true) {
                    foreach (var paPair in plPayments) {
                        // Payments whose POS ID is already recorded are skipped. For example, if
                        // two of three payments were accepted before a failure, the retry sends
                        // only the third.
                        if (!sstTracker.SalePaymentsUploaded.Contains(paPair.Pos.ID)) {
                            strResult = ivInvoice.CreateReceipt(paPair.Nexus.Debtor, paPair.Nexus.Reference, paPair.Nexus.TmeReceiptDate, paPair.Nexus.OrderNumber, strTranNo, paPair.Nexus.Amount, paPair.Nexus.ApplyToOldest, paPair.Nexus.CreditCard);
                            nlLog.NexusData.PaymentResults.Add(strResult);
                            if (!String.IsNullOrEmpty(strResult) && !strResult.Equals("OK", StringComparison.OrdinalIgnoreCase) && !strResult.StartsWith("Nexus bank not found:")) {
                                Existco.Logging.Log.LogDebug("Nexus - Failed to apply payment.");
                                throw new NexusException(strResult);
                            }

                            // The ID is recorded and saved right after each accepted receipt. A
                            // later payment that throws then leaves the earlier ones marked, so
                            // they are not sent twice.
                            sstTracker.SalePaymentsUploaded.Add(paPair.Pos.ID);
                            sstTracker.Save();
                        }
                    }
                }

                // FullyUploaded is set even when payments are disabled. A sale imported while payments
                // are off will not have its payments sent on a later run.
                sstTracker.SaleUploadState = PosUploadState.FullyUploaded;
                sstTracker.Save();
            } finally {
                // The logout runs even when the import or a receipt throws. The tracker keeps
                // whatever state was saved before the exception.
                ivInvoice.NexusLogout(strNexusUser);
            }

            return strTranNo;
        }

        /// <summary>
        /// Refunds go through a Credit object bound to a SqlInterface connection instead of an
        /// Invoice login session. The connection comes from the INI path stored by Initialize.
        /// </summary>
        private string ImportRefundInternal(Sale sSale, NexusLog nlLog, SaleStateTracker sstTracker)
        {
            var sqlConnection = new SqlInterface();
            sqlConnection.sSqlPFXINIPath = m_strIniFile;

            nlLog.PosData.Refund = sSale;
            NexusLog.PrepareLogFolder();

            if (!sqlConnection.SQLOpenConnection()) {
                throw new NexusException("SQLOpenConnection failed.");
            }

            var ctrCredit = new Credit();
            // The Credit object must be initialised against the open connection before
            // ImportCredit is called. Any result other than "OK" aborts the refund.
            var strResult = ctrCredit.ETCredit_Initialise(ref sqlConnection);
            if (!strResult.Equals("OK", StringComparison.OrdinalIgnoreCase)) {
                Existco.Logging.Log.LogDebug("Nexus - Failed to initialize credit class: " + strResult);
                throw new NexusException(strResult);
            }

            try {
                // A credit note goes up in one step, so refund state moves straight from
                // NotUploaded to FullyUploaded. Any other state returns the stored NexusRefundNo
                // without touching the accounting system.
                if (sstTracker.RefundUploadState == PosUploadState.NotUploaded) {
                    CreditNote cnCredit = ConvertRefund(sSale);
                    nlLog.NexusData.Refund = cnCredit;

                    var dsResult = ctrCredit.ImportCredit(cnCredit);
                    nlLog.NexusData.RefundResult = dsResult;
                    // As with invoices, any row in an Errors table rejects the credit note.
                    // RefundUploadState stays NotUploaded, so the next attempt imports it again.
                    if (dsResult.Tables.Contains("Errors") && dsResult.Tables["Errors"].Rows.Count > 0) {
                        Existco.Logging.Log.LogDebug("Nexus - Failed to import credit note.");
                        throw new NexusException("Failed to import credit note.", NexusError.LoadErrors(dsResult.Tables["Errors"]).ToArray());
                    }

                    var strTranNo = Convert.ToString(dsResult.Tables["ARTRANS"].Rows[0]["TRAN_NO"]);
                    sstTracker.NexusRefundNo = strTranNo;
                    sstTracker.RefundUploadState = PosUploadState.FullyUploaded;
                    sstTracker.Save();
                    return strTranNo;
                } else {
                    return sstTracker.NexusRefundNo;
                }
            } finally { 
                // The connection is closed whether the credit import returns a number or throws.
                sqlConnection.SqlCloseConnection();
            }
        }

        /// <summary>
        /// Builds one HEADER row and one DETAIL row per sale line with non-zero units. Header and
        /// details share CUST_ORDER and DEBTOR, which ties them together as one order.
        /// </summary>
        private static StockInvoice ConvertInvoice(Sale sSale)
        {
            var iResult = new StockInvoice();
            var drHeader = iResult.HEADER.NewHEADERRow();
            drHeader.UPDATE_INVOICE = true;
            drHeader.INC_PRICE = "Y";
            drHeader.INC_WAREHOUSE = "Y";
            drHeader.CUSTOMER_SPECIFIC = "N";
            drHeader.ADDRESS_TYPE = "N";
            drHeader.DELIV_NUM = 0;
            drHeader.SUPPLIED_LINE_NUMBERS = "Y";
            drHeader.CALCULATETAX = "N";
            drHeader.WEBORDERID = 0;
            // A null source value is sent as an empty string rather than null.
            drHeader.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
            drHeader.BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusBranchCodeSource, SettingsStore.Instance.NexusBranchCode) ?? string.Empty;
            drHeader.SALES_BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusSalesBranchCodeSource, SettingsStore.Instance.NexusSalesBranchCode) ?? string.Empty;
            drHeader.DATE_RAISED = sSale.SaleTimestamp;
            // CUST_ORDER is the configured prefix followed by the sale ID. With a prefix of "POS"
            // and SaleID 1234, the value is "POS1234", and each detail row repeats it.
            drHeader.CUST_ORDER = SettingsStore.Instance.NexusCustOrderPrefix + sSale.SaleID.ToString();
            drHeader.COMMENT1 = sSale.Notes ?? string.Empty;
            drHeader.COMMENT2 = string.Empty;
            drHeader.CONTACT = modNexusFunctions.GetContact(sSale, SettingsStore.Instance.NexusOrderContactSource) ?? string.Empty;
            drHeader.SALESMAN = string.Empty;
            drHeader.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
            drHeader.EXCHANGE_RATE = 1.0m;
            drHeader.DISC_PERCENT = 0;
            drHeader.AGE = 0;
            drHeader.SPARE_NUM_1 = 0;
            drHeader.SPARE_NUM_2 = 0;
            drHeader.SPARE_NUM_3 = 0;
            drHeader.SPARE_NUM_4 = 0;
            drHeader.SPARE_NUM_5 = 0;
            drHeader.SPARE_NUM_6 = 0;
            drHeader.SPARE_DATE_1 = new DateTime(1900, 1, 1);
            iResult.HEADER.Rows.Add(drHeader);

            // SUPPLIED_LINE_NUMBERS is "Y", so the line numbers come from this counter. It
            // advances only for included lines, so units of 2, 0 and 1 produce LINE_NUMBER 1 and 2
            // with no gap.
            var intDetailLine = 1;
            foreach (var slLine in sSale.SaleLines) {
                if (slLine.Units != 0) {
                    var drDetail = iResult.DETAIL.NewDETAILRow();
                    drDetail.CUST_ORDER = SettingsStore.Instance.NexusCustOrderPrefix + sSale.SaleID.ToString();
                    drDetail.LINE_NUMBER = intDetailLine;
                    drDetail.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
                    // The detail BRANCH is taken straight from NexusBranchCode, while the header
                    // branch goes through GetBranch with the configured source.
                    drDetail.BRANCH = SettingsStore.Instance.NexusBranchCode;
                    drDetail.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
                    drDetail.ITEM = slLine.ProductPLU;
                    drDetail.DESCRIPTION = slLine.ProductDescription;
                    drDetail.QUANTITY = slLine.Units;
                    drDetail.PRICE_CODE = SettingsStore.Instance.NexusPriceLevel;
                    // PRICE is per unit excluding tax, while TAX is the line's total tax after
                    // discount. Tax is not recalculated because CALCULATETAX is "N".
                    drDetail.PRICE = slLine.DiscountedPricePerUnitExTax;
                    drDetail.TAX = slLine.DiscountedLineTotalTax;
                    drDetail.MISC_UNIT_COST = 0;
                    drDetail.DISC_PERCENT = 0;
                    drDetail.SPARE_NUM_1 = 0;
                    drDetail.SPARE_NUM_2 = 0;
                    drDetail.SPARE_NUM_3 = 0;
                    drDetail.SPARE_NUM_4 = 0;
                    drDetail.SPARE_NUM_5 = 0;
                    drDetail.SPARE_NUM_6 = 0;
                    drDetail.SPARE_DATE_1 = new DateTime(1900, 1, 1);
                    iResult.DETAIL.Rows.Add(drDetail);

                    intDetailLine++;
                }

            }

            return iResult;
        }

        /// <summary>
        /// Builds the credit note the same way as ConvertInvoice. The differences are the credit
        /// prefix for CUST_ORDER, SUB_SET_NUM, a per-line RETURN_STOCK flag, and sign-flipped
        /// quantity and tax.
        /// </summary>
        private static CreditNote ConvertRefund(Sale sSale)
        {
            var cResult = new CreditNote();
            var chHeader = cResult.HEADER.NewHEADERRow();
            chHeader.SUB_SET_NUM = "0";
            chHeader.UPDATE_CREDIT_NOTE = true;
            chHeader.INC_PRICE = "Y";
            chHeader.INC_WAREHOUSE = "Y";
            chHeader.CUSTOMER_SPECIFIC = "N";
            chHeader.ADDRESS_TYPE = "N";
            chHeader.DELIV_NUM = 0;
            chHeader.SUPPLIED_LINE_NUMBERS = "Y";
            chHeader.CALCULATETAX = "N";
            chHeader.WEBORDERID = 0;
            chHeader.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
            chHeader.BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusBranchCodeSource, SettingsStore.Instance.NexusBranchCode) ?? string.Empty;
            chHeader.SALES_BRANCH = modNexusFunctions.GetBranch(SettingsStore.Instance.NexusSalesBranchCodeSource, SettingsStore.Instance.NexusSalesBranchCode) ?? string.Empty;
            chHeader.DATE_RAISED = sSale.SaleTimestamp;
            chHeader.CUST_ORDER = SettingsStore.Instance.NexusCustOrderCreditPrefix + sSale.SaleID.ToString();
            chHeader.COMMENT1 = sSale.Notes ?? string.Empty;
            chHeader.COMMENT2 = string.Empty;
            chHeader.CONTACT = modNexusFunctions.GetContact(sSale, SettingsStore.Instance.NexusOrderContactSource) ?? string.Empty;
            chHeader.SALESMAN = string.Empty;
            chHeader.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
            chHeader.EXCHANGE_RATE = 1.0m;
            chHeader.DISC_PERCENT = 0;
            chHeader.AGE = 0;
            chHeader.SPARE_NUM_1 = 0;
            chHeader.SPARE_NUM_2 = 0;
            chHeader.SPARE_NUM_3 = 0;
            chHeader.SPARE_NUM_4 = 0;
            chHeader.SPARE_NUM_5 = 0;
            chHeader.SPARE_NUM_6 = 0;
            chHeader.SPARE_DATE_1 = new DateTime(1900, 1, 1);
            cResult.HEADER.Rows.Add(chHeader);

            var intDetailLine = 1;
            foreach (var slLine in sSale.SaleLines) {
                if (slLine.Units != 0) {
                    var cdDetail = cResult.DETAIL.NewDETAILRow();
                    cdDetail.SUB_SET_NUM = "0";
                    cdDetail.CUST_ORDER = SettingsStore.Instance.NexusCustOrderCreditPrefix + sSale.SaleID.ToString();
                    cdDetail.LINE_NUMBER = intDetailLine;
                    cdDetail.DEBTOR = modNexusFunctions.GetDebtor(sSale, SettingsStore.Instance.NexusOrderDebtorSource) ?? string.Empty;
                    cdDetail.BRANCH = SettingsStore.Instance.NexusBranchCode;
                    cdDetail.WAREHOUSE = SettingsStore.Instance.NexusWarehouseCode;
                    cdDetail.ITEM = slLine.ProductPLU;
                    cdDetail.DESCRIPTION = slLine.ProductDescription;
                    // Quantity and tax are negated while PRICE keeps its sign. A line with Units
                    // -2 and tax -1.50 is sent as QUANTITY 2 and TAX 1.50.
                    cdDetail.QUANTITY = -slLine.Units;
                    cdDetail.PRICE_CODE = SettingsStore.Instance.NexusPriceLevel;
                    cdDetail.PRICE = slLine.DiscountedPricePerUnitExTax;
                    cdDetail.TAX = -slLine.DiscountedLineTotalTax;
                    cdDetail.MISC_UNIT_COST = 0;
                    cdDetail.DISC_PERCENT = 0;
                    // Whether refunded stock goes back into inventory is set once in the settings
                    // and applied to every line.
                    cdDetail.RETURN_STOCK = SettingsStore.Instance.NexusRefundReturnToStock ? "Y" : "N";
                    cdDetail.SPARE_NUM_1 = 0;
                    cdDetail.SPARE_NUM_2 = 0;
                    cdDetail.SPARE_NUM_3 = 0;
                    cdDetail.SPARE_NUM_4 = 0;
                    cdDetail.SPARE_NUM_5 = 0;
                    cdDetail.SPARE_NUM_6 = 0;
                    cdDetail.SPARE_DATE_1 = new DateTime(1900, 1, 1);
                    cResult.DETAIL.Rows.Add(cdDetail);

                    intDetailLine++;
                }

            }

            return cResult;
        }

        /// <summary>
        /// Produces one pair per payment in the sale's order. A sale with no payments gives an
        /// empty list, and the receipt loop then sends nothing.
        /// </summary>
        private static List<PaymentPair> ConvertPayments(Sale sSale)
        {
            var lsResult = new List<PaymentPair>();

            foreach (var pPayment in sSale.Payments) {
                lsResult.Add(ConvertPayment(sSale, pPayment));
            }

            return lsResult;
        }

        /// <summary>
        /// The request is built from both the sale and the payment, so it can carry sale-level
        /// fields such as the debtor and order number alongside the payment amount.
        /// </summary>
        private static PaymentPair ConvertPayment(Sale sSale, Payment pPayment)
        {
            return new PaymentPair(pPayment, new NexusPayment(sSale, pPayment));
        }
    }
}
