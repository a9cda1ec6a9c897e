/*
 * Lists where an order's contact value can come from: null, empty, static, or one of four customer
 * fields.
 */
namespace NexusPosSyncServiceCommon
{
    public enum NexusOrderContactSourceEnum
    {
        Null,
        EmptyString,
        StaticValue,
        CustomerCode,
        CustomerName,
        CustomerContact1,
        CustomerContact2,
    }
}
