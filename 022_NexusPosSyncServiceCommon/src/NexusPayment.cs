/*
 * Builds one Nexus payment record from a POS sale and one of its payments. All values are fixed in
 * the constructor and exposed read-only. The debtor and card type come from modNexusFunctions, the
 * reference, amount and timestamp are copied from the payment and sale, and the other fields get
 * fixed defaults. ToString renders all seven fields on one line.
 */
using System;

namespace NexusPosSyncServiceCommon
{
    public class NexusPayment
    {
        #region Member Variables

        private string _Debtor;
        private string _Reference;
        private DateTime _TmeReceiptDate;
        private string _OrderNumber;
        private Decimal _Amount;
        private bool _ApplyToOldest;
        private string _CreditCard;

        #endregion

        #region Properties

        public string Debtor
        {
            get
            {
                return _Debtor;
            }
        }

        public string Reference
        {
            get
            {
                return _Reference;
            }
        }

        public DateTime TmeReceiptDate
        {
            get
            {
                return _TmeReceiptDate;
            }
        }

        public string OrderNumber
        {
            get
            {
                return _OrderNumber;
            }
        }

        public Decimal Amount
        {
            get
            {
                return _Amount;
            }
        }

        public bool ApplyToOldest
        {
            get
            {
                return _ApplyToOldest;
            }
        }

        public string CreditCard
        {
            get
            {
                return _CreditCard;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Values are taken once, so later changes to the sale, the payment or the debtor-source
        /// setting do not alter an existing instance.
        /// </summary>
        public NexusPayment(Sale sSale, Payment pPayment)
        {
            _Debtor = modNexusFunctions.GetDebtorForPayment(sSale, pPayment, SettingsStore.Instance.NexusOrderPaymentDebtorSource);
            // A null payment reference becomes an empty string, so Reference is never null.
            _Reference = pPayment.Reference ?? string.Empty;
            _TmeReceiptDate = sSale.SaleTimestamp;
            // Every instance built here has an empty OrderNumber and ApplyToOldest set to false.
            _OrderNumber = string.Empty;
            _Amount = pPayment.Amount;
            _ApplyToOldest = false;
            _CreditCard = modNexusFunctions.GetPaymentType(pPayment);
        }

        #endregion

        #region Member Functions

        public override string ToString()
        {
            // In this format "/" and ":" are the current culture's date and time separators, HH is
            // a 24-hour clock, and Amount uses the current culture's number format. Reference is
            // quoted so that leading or trailing spaces stay visible.
            return string.Format("Debtor={0}, Reference=\"{1}\", TmeReceiptDate={2:yyyy/MM/dd HH:mm:ss}, OrderNumber={3}, Amount={4}, ApplyToOldest={5}, CreditCard={6}", Debtor, Reference, TmeReceiptDate, OrderNumber, Amount, ApplyToOldest, CreditCard);
        }

        #endregion
    }
}
