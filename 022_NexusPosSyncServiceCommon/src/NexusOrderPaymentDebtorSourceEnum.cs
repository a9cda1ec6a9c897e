/*
 * Lists where a payment's debtor value can come from. It has the same options as contact sources,
 * plus a per-payment-type choice.
 */
namespace NexusPosSyncServiceCommon
{
    public enum NexusOrderPaymentDebtorSourceEnum
    {
        Null,
        EmptyString,
        StaticValue,
        PerPaymentType,
        CustomerCode,
        CustomerName,
        CustomerContact1,
        CustomerContact2
    }
}
