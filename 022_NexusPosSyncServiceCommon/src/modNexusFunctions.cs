/*
 * Maps configured source options to the text written into orders and receipts: branch, contact,
 * debtor, debtor per payment, and receipt payment type. Each function switches on an enum setting
 * and returns null, an empty string, a static value from SettingsStore.Instance, or a field of the
 * sale's customer. For payments, the payment's process kind chooses between per-kind settings.
 */
namespace NexusPosSyncServiceCommon
{
    using Microsoft.VisualBasic.CompilerServices;

    [StandardModule]
    public sealed class modNexusFunctions
    {
        /// <summary>
        /// Any source value other than the three handled ones falls through to null, the same
        /// result as Null.
        /// </summary>
        public static string GetBranch(NexusOrderBranchSourceEnum nobseSource, string strStaticValue)
        {
            switch (nobseSource)
            {
                case NexusOrderBranchSourceEnum.Null:
                    return null;

                case NexusOrderBranchSourceEnum.EmptyString:
                    return string.Empty;

                case NexusOrderBranchSourceEnum.StaticValue:
                    return strStaticValue;
            }
            return null;
        }

        /// <summary>
        /// With no customer on the sale, the result is null for every source, including EmptyString
        /// and StaticValue. Example: source CustomerName returns the customer's name, while
        /// StaticValue returns the configured contact static value.
        /// </summary>
        public static string GetContact(Sale sSale, NexusOrderContactSourceEnum nocseSource)
        {
            if (sSale.Customer != null)
            {
                switch (nocseSource)
                {
                    case NexusOrderContactSourceEnum.Null:
                        return null;

                    case NexusOrderContactSourceEnum.EmptyString:
                        return string.Empty;

                    case NexusOrderContactSourceEnum.StaticValue:
                        return SettingsStore.Instance.NexusOrderContactStaticValue;

                    case NexusOrderContactSourceEnum.CustomerCode:
                        return sSale.Customer.Code;

                    case NexusOrderContactSourceEnum.CustomerName:
                        return sSale.Customer.Name;

                    case NexusOrderContactSourceEnum.CustomerContact1:
                        return sSale.Customer.Contact1;

                    case NexusOrderContactSourceEnum.CustomerContact2:
                        return sSale.Customer.Contact2;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same branching and the same null result for a sale without a customer as
        /// GetContact, and also takes a NexusOrderContactSourceEnum. Only the StaticValue case
        /// differs: it reads the debtor static value instead of the contact one.
        /// </summary>
        public static string GetDebtor(Sale sSale, NexusOrderContactSourceEnum nocseSource)
        {
            if (sSale.Customer != null)
            {
                switch (nocseSource)
                {
                    case NexusOrderContactSourceEnum.Null:
                        return null;

                    case NexusOrderContactSourceEnum.EmptyString:
                        return string.Empty;

                    case NexusOrderContactSourceEnum.StaticValue:
                        return SettingsStore.Instance.NexusOrderDebtorStaticValue;

                    case NexusOrderContactSourceEnum.CustomerCode:
                        return sSale.Customer.Code;

                    case NexusOrderContactSourceEnum.CustomerName:
                        return sSale.Customer.Name;

                    case NexusOrderContactSourceEnum.CustomerContact1:
                        return sSale.Customer.Contact1;

                    case NexusOrderContactSourceEnum.CustomerContact2:
                        return sSale.Customer.Contact2;
                }
            }
            return null;
        }

        /// <summary>
        /// Also needs a customer on the sale, even for sources that never read it, such as
        /// StaticValue or PerPaymentType; without a customer the result is null.
        /// </summary>
        public static string GetDebtorForPayment(Sale sSale, Payment pPayment, NexusOrderPaymentDebtorSourceEnum nocseSource)
        {
            if (sSale.Customer != null)
            {
                switch (nocseSource)
                {
                    case NexusOrderPaymentDebtorSourceEnum.Null:
                        return null;

                    case NexusOrderPaymentDebtorSourceEnum.EmptyString:
                        return string.Empty;

                    case NexusOrderPaymentDebtorSourceEnum.StaticValue:
                        return SettingsStore.Instance.NexusOrderPaymentDebtorStaticValue;

                    case NexusOrderPaymentDebtorSourceEnum.PerPaymentType:
                        // PerPaymentType picks one configured debtor for each process kind, e.g.
                        // an Eft payment returns the Eft debtor setting. A kind not listed here
                        // falls back to the Unknown setting.
                        switch (pPayment.Process)
                        {
                            case PaymentTypeProcessEnum.Unknown:
                                return SettingsStore.Instance.NexusOrderPaymentDebtorProcessUnknown;

                            case PaymentTypeProcessEnum.Cash:
                                return SettingsStore.Instance.NexusOrderPaymentDebtorProcessCash;

                            case PaymentTypeProcessEnum.Eft:
                                return SettingsStore.Instance.NexusOrderPaymentDebtorProcessEft;

                            case PaymentTypeProcessEnum.Cheque:
                                return SettingsStore.Instance.NexusOrderPaymentDebtorProcessCheque;

                            case PaymentTypeProcessEnum.Voucher:
                                return SettingsStore.Instance.NexusOrderPaymentDebtorProcessVoucher;

                            case PaymentTypeProcessEnum.Account:
                                return SettingsStore.Instance.NexusOrderPaymentDebtorProcessAccount;

                            case PaymentTypeProcessEnum.GiftCard:
                                return SettingsStore.Instance.NexusOrderPaymentDebtorProcessGiftCard;
                        }
                        return SettingsStore.Instance.NexusOrderPaymentDebtorProcessUnknown;

                    case NexusOrderPaymentDebtorSourceEnum.CustomerCode:
                        return sSale.Customer.Code;

                    case NexusOrderPaymentDebtorSourceEnum.CustomerName:
                        return sSale.Customer.Name;

                    case NexusOrderPaymentDebtorSourceEnum.CustomerContact1:
                        return sSale.Customer.Contact1;

                    case NexusOrderPaymentDebtorSourceEnum.CustomerContact2:
                        return sSale.Customer.Contact2;
                }
            }
            // Any unhandled source value also ends here with null.
            return null;
        }

        /// <summary>
        /// Unlike the debtor functions, this does not read the customer, so it also works for sales
        /// with no customer. Unknown has no case of its own, so Unknown and any unlisted kind
        /// return the Other receipt type setting.
        /// </summary>
        public static string GetPaymentType(Payment pPayment)
        {
            switch (pPayment.Process)
            {
                case PaymentTypeProcessEnum.Cash:
                    return SettingsStore.Instance.NexusReceiptTypePaymentCash;

                case PaymentTypeProcessEnum.Eft:
                    return SettingsStore.Instance.NexusReceiptTypePaymentEft;

                case PaymentTypeProcessEnum.Cheque:
                    return SettingsStore.Instance.NexusReceiptTypePaymentCheque;

                case PaymentTypeProcessEnum.Voucher:
                    return SettingsStore.Instance.NexusReceiptTypePaymentVoucher;

                case PaymentTypeProcessEnum.GiftCard:
                    return SettingsStore.Instance.NexusReceiptTypePaymentGiftCard;

                case PaymentTypeProcessEnum.Account:
                    return SettingsStore.Instance.NexusReceiptTypePaymentAccount;
            }
            return SettingsStore.Instance.NexusReceiptTypePaymentOther;
        }
    }
}
