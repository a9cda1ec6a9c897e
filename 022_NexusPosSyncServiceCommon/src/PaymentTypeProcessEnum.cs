/*
 * Classifies payment types by how they are processed. Unknown is the zero default for unset
 * values.
 */
namespace NexusPosSyncServiceCommon
{
    public enum PaymentTypeProcessEnum
    {
        Unknown,
        Cash,
        Eft,
        Cheque,
        Voucher,
        Account,
        GiftCard
    }
}
