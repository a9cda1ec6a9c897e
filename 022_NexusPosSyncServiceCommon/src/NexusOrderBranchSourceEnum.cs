/*
 * Lists where an order's branch value can come from: null, an empty string or a static value. Null
 * is the enum's zero default.
 */
namespace NexusPosSyncServiceCommon
{
    public enum NexusOrderBranchSourceEnum
    {
        Null,
        EmptyString,
        StaticValue,
    }
}
